namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    public partial class EventConditionForm : DialogForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventConditionForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSimple = new System.Windows.Forms.GroupBox();
            this.lblEventCondition = new System.Windows.Forms.Label();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.picLabel = new System.Windows.Forms.PictureBox();
            this.txtDeviceName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.btnRelease = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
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
            this.rdoCompareConditionTypeValueChanged = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeLessThan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeLessThanOrEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeGreaterThan = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeGreaterThanOrEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareConditionTypeNotEqual = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpValue = new System.Windows.Forms.GroupBox();
            this.lblRestore = new System.Windows.Forms.Label();
            this.cmbObservedBitValueType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.txtRestoredValue = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.txtObservedValue = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.chkRestore = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblRestoredValue = new System.Windows.Forms.Label();
            this.lblObservedValue = new System.Windows.Forms.Label();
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
            this.txtEventName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblEventName = new System.Windows.Forms.Label();
            this.grpComplex = new System.Windows.Forms.GroupBox();
            this.lblComplexTypeCompare = new System.Windows.Forms.Label();
            this.rdoComplexTypeCompare = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblTriggerTypeOrder = new System.Windows.Forms.Label();
            this.lblTriggerTypeCount = new System.Windows.Forms.Label();
            this.rdoComplexTypeCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoComplexTypeOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplexCondition = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grdComplexCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grdComplexCompare = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.grdComplexOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.grpComplexOrder = new System.Windows.Forms.GroupBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.chkTimeout = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblOrderTypeDifferentOrder = new System.Windows.Forms.Label();
            this.lblOrderTypeComplete = new System.Windows.Forms.Label();
            this.rdoOrderTypeDifferentOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoOrderTypeComplete = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplexCompare = new System.Windows.Forms.GroupBox();
            this.lblCombinationTypeAnd = new System.Windows.Forms.Label();
            this.lblCombinationTypeOr = new System.Windows.Forms.Label();
            this.rdoCombinationTypeAnd = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCombinationTypeOr = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplexCount = new System.Windows.Forms.GroupBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblConditionType = new System.Windows.Forms.Label();
            this.lblCountTypeEndCondition = new System.Windows.Forms.Label();
            this.lblCountTypeCountOver = new System.Windows.Forms.Label();
            this.rdoCountTypeEndCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCountTypeCountOver = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.cmbCountConditionType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.lblCountConditionType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.rdoEventTypeComplex = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoEventTypeSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpSimple.SuspendLayout();
            this.grpDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).BeginInit();
            this.grpCondition.SuspendLayout();
            this.grpValue.SuspendLayout();
            this.grpDeviceData.SuspendLayout();
            this.grpComment.SuspendLayout();
            this.grpGroup.SuspendLayout();
            this.grpComplex.SuspendLayout();
            this.grpComplexCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCount)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexOrder)).BeginInit();
            this.grpComplexOrder.SuspendLayout();
            this.grpComplexCompare.SuspendLayout();
            this.grpComplexCount.SuspendLayout();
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
            // grpSimple
            // 
            this.grpSimple.Controls.Add(this.lblEventCondition);
            this.grpSimple.Controls.Add(this.grpDevice);
            this.grpSimple.Controls.Add(this.grpCondition);
            this.grpSimple.Controls.Add(this.grpValue);
            resources.ApplyResources(this.grpSimple, "grpSimple");
            this.grpSimple.Name = "grpSimple";
            this.grpSimple.TabStop = false;
            // 
            // lblEventCondition
            // 
            resources.ApplyResources(this.lblEventCondition, "lblEventCondition");
            this.lblEventCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblEventCondition.Name = "lblEventCondition";
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.picLabel);
            this.grpDevice.Controls.Add(this.txtDeviceName);
            this.grpDevice.Controls.Add(this.lblDeviceName);
            this.grpDevice.Controls.Add(this.btnRelease);
            this.grpDevice.Controls.Add(this.btnImport);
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
            // grpValue
            // 
            this.grpValue.Controls.Add(this.lblRestore);
            this.grpValue.Controls.Add(this.cmbObservedBitValueType);
            this.grpValue.Controls.Add(this.txtRestoredValue);
            this.grpValue.Controls.Add(this.txtObservedValue);
            this.grpValue.Controls.Add(this.lblValue);
            this.grpValue.Controls.Add(this.chkRestore);
            this.grpValue.Controls.Add(this.lblRestoredValue);
            this.grpValue.Controls.Add(this.lblObservedValue);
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
            // txtRestoredValue
            // 
            resources.ApplyResources(this.txtRestoredValue, "txtRestoredValue");
            this.txtRestoredValue.IsRequired = false;
            this.txtRestoredValue.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtRestoredValue.Name = "txtRestoredValue";
            this.txtRestoredValue.StringValue = "";
            this.txtRestoredValue.TextChanged += new System.EventHandler(this.DataChanged);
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
            this.grpGroup.Controls.Add(this.txtEventName);
            this.grpGroup.Controls.Add(this.lblEvent);
            this.grpGroup.Controls.Add(this.lblEventName);
            resources.ApplyResources(this.grpGroup, "grpGroup");
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.TabStop = false;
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
            // grpComplex
            // 
            this.grpComplex.Controls.Add(this.lblComplexTypeCompare);
            this.grpComplex.Controls.Add(this.rdoComplexTypeCompare);
            this.grpComplex.Controls.Add(this.lblTriggerTypeOrder);
            this.grpComplex.Controls.Add(this.lblTriggerTypeCount);
            this.grpComplex.Controls.Add(this.rdoComplexTypeCount);
            this.grpComplex.Controls.Add(this.rdoComplexTypeOrder);
            this.grpComplex.Controls.Add(this.grpComplexCondition);
            this.grpComplex.Controls.Add(this.grpComplexOrder);
            this.grpComplex.Controls.Add(this.grpComplexCompare);
            this.grpComplex.Controls.Add(this.grpComplexCount);
            resources.ApplyResources(this.grpComplex, "grpComplex");
            this.grpComplex.Name = "grpComplex";
            this.grpComplex.TabStop = false;
            // 
            // lblComplexTypeCompare
            // 
            resources.ApplyResources(this.lblComplexTypeCompare, "lblComplexTypeCompare");
            this.lblComplexTypeCompare.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComplexTypeCompare.Name = "lblComplexTypeCompare";
            // 
            // rdoComplexTypeCompare
            // 
            resources.ApplyResources(this.rdoComplexTypeCompare, "rdoComplexTypeCompare");
            this.rdoComplexTypeCompare.BoolValue = false;
            this.rdoComplexTypeCompare.Name = "rdoComplexTypeCompare";
            this.rdoComplexTypeCompare.UseVisualStyleBackColor = true;
            this.rdoComplexTypeCompare.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTriggerTypeOrder
            // 
            resources.ApplyResources(this.lblTriggerTypeOrder, "lblTriggerTypeOrder");
            this.lblTriggerTypeOrder.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerTypeOrder.Name = "lblTriggerTypeOrder";
            // 
            // lblTriggerTypeCount
            // 
            resources.ApplyResources(this.lblTriggerTypeCount, "lblTriggerTypeCount");
            this.lblTriggerTypeCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerTypeCount.Name = "lblTriggerTypeCount";
            // 
            // rdoComplexTypeCount
            // 
            resources.ApplyResources(this.rdoComplexTypeCount, "rdoComplexTypeCount");
            this.rdoComplexTypeCount.BoolValue = false;
            this.rdoComplexTypeCount.Name = "rdoComplexTypeCount";
            this.rdoComplexTypeCount.UseVisualStyleBackColor = true;
            this.rdoComplexTypeCount.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoComplexTypeOrder
            // 
            resources.ApplyResources(this.rdoComplexTypeOrder, "rdoComplexTypeOrder");
            this.rdoComplexTypeOrder.BoolValue = false;
            this.rdoComplexTypeOrder.Name = "rdoComplexTypeOrder";
            this.rdoComplexTypeOrder.UseVisualStyleBackColor = true;
            this.rdoComplexTypeOrder.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplexCondition
            // 
            this.grpComplexCondition.Controls.Add(this.btnEdit);
            this.grpComplexCondition.Controls.Add(this.btnDown);
            this.grpComplexCondition.Controls.Add(this.btnUp);
            this.grpComplexCondition.Controls.Add(this.btnDelete);
            this.grpComplexCondition.Controls.Add(this.grdComplexOrder);
            this.grpComplexCondition.Controls.Add(this.grdComplexCount);
            this.grpComplexCondition.Controls.Add(this.grdComplexCompare);
            resources.ApplyResources(this.grpComplexCondition, "grpComplexCondition");
            this.grpComplexCondition.Name = "grpComplexCondition";
            this.grpComplexCondition.TabStop = false;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // grdComplexCount
            // 
            this.grdComplexCount.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdComplexCount.AllowEditing = false;
            this.grdComplexCount.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdComplexCount.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdComplexCount.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdComplexCount, "grdComplexCount");
            this.grdComplexCount.ContextMenuStrip = this.contextMenuStrip;
            this.grdComplexCount.ExtendLastCol = true;
            this.grdComplexCount.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdComplexCount.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdComplexCount.Name = "grdComplexCount";
            this.grdComplexCount.Rows.Count = 4;
            this.grdComplexCount.Rows.DefaultSize = 16;
            this.grdComplexCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexCount.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCount.SelectedCols")));
            this.grdComplexCount.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCount.SelectedRows")));
            this.grdComplexCount.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexCount.StyleInfo = resources.GetString("grdComplexCount.StyleInfo");
            this.grdComplexCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
            this.grdComplexCount.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexCount.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuDelete});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // contextMenuCopySetting
            // 
            resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
            this.contextMenuCopySetting.Name = "contextMenuCopySetting";
            this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
            // 
            // contextMenuPasteSetting
            // 
            resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
            this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
            this.contextMenuPasteSetting.Click += new System.EventHandler(this.contextMenuPasteSetting_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Name = "contextMenuDelete";
            resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // grdComplexCompare
            // 
            this.grdComplexCompare.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdComplexCompare.AllowEditing = false;
            this.grdComplexCompare.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdComplexCompare.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdComplexCompare.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdComplexCompare, "grdComplexCompare");
            this.grdComplexCompare.ContextMenuStrip = this.contextMenuStrip;
            this.grdComplexCompare.ExtendLastCol = true;
            this.grdComplexCompare.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdComplexCompare.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdComplexCompare.Name = "grdComplexCompare";
            this.grdComplexCompare.Rows.Count = 5;
            this.grdComplexCompare.Rows.DefaultSize = 16;
            this.grdComplexCompare.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexCompare.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCompare.SelectedCols")));
            this.grdComplexCompare.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCompare.SelectedRows")));
            this.grdComplexCompare.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexCompare.StyleInfo = resources.GetString("grdComplexCompare.StyleInfo");
            this.grdComplexCompare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
            this.grdComplexCompare.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexCompare.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
            // 
            // grdComplexOrder
            // 
            this.grdComplexOrder.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdComplexOrder.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdComplexOrder.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdComplexOrder.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdComplexOrder, "grdComplexOrder");
            this.grdComplexOrder.ContextMenuStrip = this.contextMenuStrip;
            this.grdComplexOrder.ExtendLastCol = true;
            this.grdComplexOrder.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdComplexOrder.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdComplexOrder.Name = "grdComplexOrder";
            this.grdComplexOrder.Rows.Count = 5;
            this.grdComplexOrder.Rows.DefaultSize = 16;
            this.grdComplexOrder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexOrder.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexOrder.SelectedCols")));
            this.grdComplexOrder.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexOrder.SelectedRows")));
            this.grdComplexOrder.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexOrder.StyleInfo = resources.GetString("grdComplexOrder.StyleInfo");
            this.grdComplexOrder.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdComplexOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
            this.grdComplexOrder.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexOrder.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
            // 
            // grpComplexOrder
            // 
            this.grpComplexOrder.Controls.Add(this.lblTimeout);
            this.grpComplexOrder.Controls.Add(this.chkTimeout);
            this.grpComplexOrder.Controls.Add(this.lblOrderTypeDifferentOrder);
            this.grpComplexOrder.Controls.Add(this.lblOrderTypeComplete);
            this.grpComplexOrder.Controls.Add(this.rdoOrderTypeDifferentOrder);
            this.grpComplexOrder.Controls.Add(this.rdoOrderTypeComplete);
            resources.ApplyResources(this.grpComplexOrder, "grpComplexOrder");
            this.grpComplexOrder.Name = "grpComplexOrder";
            this.grpComplexOrder.TabStop = false;
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimeout.Name = "lblTimeout";
            // 
            // chkTimeout
            // 
            resources.ApplyResources(this.chkTimeout, "chkTimeout");
            this.chkTimeout.BoolValue = false;
            this.chkTimeout.Name = "chkTimeout";
            this.chkTimeout.UseVisualStyleBackColor = true;
            this.chkTimeout.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblOrderTypeDifferentOrder
            // 
            resources.ApplyResources(this.lblOrderTypeDifferentOrder, "lblOrderTypeDifferentOrder");
            this.lblOrderTypeDifferentOrder.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblOrderTypeDifferentOrder.Name = "lblOrderTypeDifferentOrder";
            // 
            // lblOrderTypeComplete
            // 
            resources.ApplyResources(this.lblOrderTypeComplete, "lblOrderTypeComplete");
            this.lblOrderTypeComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblOrderTypeComplete.Name = "lblOrderTypeComplete";
            // 
            // rdoOrderTypeDifferentOrder
            // 
            resources.ApplyResources(this.rdoOrderTypeDifferentOrder, "rdoOrderTypeDifferentOrder");
            this.rdoOrderTypeDifferentOrder.BoolValue = false;
            this.rdoOrderTypeDifferentOrder.Name = "rdoOrderTypeDifferentOrder";
            this.rdoOrderTypeDifferentOrder.TabStop = true;
            this.rdoOrderTypeDifferentOrder.UseVisualStyleBackColor = true;
            this.rdoOrderTypeDifferentOrder.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoOrderTypeComplete
            // 
            resources.ApplyResources(this.rdoOrderTypeComplete, "rdoOrderTypeComplete");
            this.rdoOrderTypeComplete.BoolValue = false;
            this.rdoOrderTypeComplete.Name = "rdoOrderTypeComplete";
            this.rdoOrderTypeComplete.TabStop = true;
            this.rdoOrderTypeComplete.UseVisualStyleBackColor = true;
            this.rdoOrderTypeComplete.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplexCompare
            // 
            this.grpComplexCompare.Controls.Add(this.lblCombinationTypeAnd);
            this.grpComplexCompare.Controls.Add(this.lblCombinationTypeOr);
            this.grpComplexCompare.Controls.Add(this.rdoCombinationTypeAnd);
            this.grpComplexCompare.Controls.Add(this.rdoCombinationTypeOr);
            resources.ApplyResources(this.grpComplexCompare, "grpComplexCompare");
            this.grpComplexCompare.Name = "grpComplexCompare";
            this.grpComplexCompare.TabStop = false;
            // 
            // lblCombinationTypeAnd
            // 
            resources.ApplyResources(this.lblCombinationTypeAnd, "lblCombinationTypeAnd");
            this.lblCombinationTypeAnd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCombinationTypeAnd.Name = "lblCombinationTypeAnd";
            // 
            // lblCombinationTypeOr
            // 
            resources.ApplyResources(this.lblCombinationTypeOr, "lblCombinationTypeOr");
            this.lblCombinationTypeOr.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCombinationTypeOr.Name = "lblCombinationTypeOr";
            // 
            // rdoCombinationTypeAnd
            // 
            resources.ApplyResources(this.rdoCombinationTypeAnd, "rdoCombinationTypeAnd");
            this.rdoCombinationTypeAnd.BoolValue = false;
            this.rdoCombinationTypeAnd.Name = "rdoCombinationTypeAnd";
            this.rdoCombinationTypeAnd.TabStop = true;
            this.rdoCombinationTypeAnd.UseVisualStyleBackColor = true;
            this.rdoCombinationTypeAnd.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCombinationTypeOr
            // 
            resources.ApplyResources(this.rdoCombinationTypeOr, "rdoCombinationTypeOr");
            this.rdoCombinationTypeOr.BoolValue = false;
            this.rdoCombinationTypeOr.Name = "rdoCombinationTypeOr";
            this.rdoCombinationTypeOr.TabStop = true;
            this.rdoCombinationTypeOr.UseVisualStyleBackColor = true;
            this.rdoCombinationTypeOr.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplexCount
            // 
            this.grpComplexCount.Controls.Add(this.lblCount);
            this.grpComplexCount.Controls.Add(this.txtCount);
            this.grpComplexCount.Controls.Add(this.lblConditionType);
            this.grpComplexCount.Controls.Add(this.lblCountTypeEndCondition);
            this.grpComplexCount.Controls.Add(this.lblCountTypeCountOver);
            this.grpComplexCount.Controls.Add(this.rdoCountTypeEndCondition);
            this.grpComplexCount.Controls.Add(this.rdoCountTypeCountOver);
            this.grpComplexCount.Controls.Add(this.cmbCountConditionType);
            this.grpComplexCount.Controls.Add(this.lblCountConditionType);
            resources.ApplyResources(this.grpComplexCount, "grpComplexCount");
            this.grpComplexCount.Name = "grpComplexCount";
            this.grpComplexCount.TabStop = false;
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // txtCount
            // 
            resources.ApplyResources(this.txtCount, "txtCount");
            this.txtCount.IntValue = 0;
            this.txtCount.IsRequired = true;
            this.txtCount.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtCount.Max = 32767;
            this.txtCount.Min = 0;
            this.txtCount.Name = "txtCount";
            this.txtCount.StringValue = "";
            this.txtCount.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblConditionType
            // 
            resources.ApplyResources(this.lblConditionType, "lblConditionType");
            this.lblConditionType.Name = "lblConditionType";
            // 
            // lblCountTypeEndCondition
            // 
            resources.ApplyResources(this.lblCountTypeEndCondition, "lblCountTypeEndCondition");
            this.lblCountTypeEndCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCountTypeEndCondition.Name = "lblCountTypeEndCondition";
            // 
            // lblCountTypeCountOver
            // 
            resources.ApplyResources(this.lblCountTypeCountOver, "lblCountTypeCountOver");
            this.lblCountTypeCountOver.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCountTypeCountOver.Name = "lblCountTypeCountOver";
            // 
            // rdoCountTypeEndCondition
            // 
            resources.ApplyResources(this.rdoCountTypeEndCondition, "rdoCountTypeEndCondition");
            this.rdoCountTypeEndCondition.BoolValue = false;
            this.rdoCountTypeEndCondition.Name = "rdoCountTypeEndCondition";
            this.rdoCountTypeEndCondition.TabStop = true;
            this.rdoCountTypeEndCondition.UseVisualStyleBackColor = true;
            this.rdoCountTypeEndCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCountTypeCountOver
            // 
            resources.ApplyResources(this.rdoCountTypeCountOver, "rdoCountTypeCountOver");
            this.rdoCountTypeCountOver.BoolValue = false;
            this.rdoCountTypeCountOver.Name = "rdoCountTypeCountOver";
            this.rdoCountTypeCountOver.TabStop = true;
            this.rdoCountTypeCountOver.UseVisualStyleBackColor = true;
            this.rdoCountTypeCountOver.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbCountConditionType
            // 
            this.cmbCountConditionType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCountConditionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCountConditionType, "cmbCountConditionType");
            this.cmbCountConditionType.FormattingEnabled = true;
            this.cmbCountConditionType.IntValue = 0;
            this.cmbCountConditionType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbCountConditionType.Name = "cmbCountConditionType";
            this.cmbCountConditionType.ReadOnly = false;
            this.cmbCountConditionType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCountConditionType
            // 
            resources.ApplyResources(this.lblCountConditionType, "lblCountConditionType");
            this.lblCountConditionType.IsRequired = false;
            this.lblCountConditionType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.lblCountConditionType.Name = "lblCountConditionType";
            this.lblCountConditionType.ReadOnly = true;
            this.lblCountConditionType.StringValue = "";
            this.lblCountConditionType.TabStop = false;
            // 
            // rdoEventTypeComplex
            // 
            resources.ApplyResources(this.rdoEventTypeComplex, "rdoEventTypeComplex");
            this.rdoEventTypeComplex.BoolValue = false;
            this.rdoEventTypeComplex.Name = "rdoEventTypeComplex";
            this.rdoEventTypeComplex.UseVisualStyleBackColor = true;
            this.rdoEventTypeComplex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoEventTypeSimple
            // 
            resources.ApplyResources(this.rdoEventTypeSimple, "rdoEventTypeSimple");
            this.rdoEventTypeSimple.BoolValue = false;
            this.rdoEventTypeSimple.Name = "rdoEventTypeSimple";
            this.rdoEventTypeSimple.UseVisualStyleBackColor = true;
            this.rdoEventTypeSimple.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // EventConditionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rdoEventTypeComplex);
            this.Controls.Add(this.rdoEventTypeSimple);
            this.Controls.Add(this.grpDeviceData);
            this.Controls.Add(this.grpComment);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpSimple);
            this.Controls.Add(this.grpComplex);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventConditionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EventConditionForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EventConditionForm_FormClosing);
            this.grpSimple.ResumeLayout(false);
            this.grpSimple.PerformLayout();
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLabel)).EndInit();
            this.grpCondition.ResumeLayout(false);
            this.grpCondition.PerformLayout();
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            this.grpDeviceData.ResumeLayout(false);
            this.grpDeviceData.PerformLayout();
            this.grpComment.ResumeLayout(false);
            this.grpComment.PerformLayout();
            this.grpGroup.ResumeLayout(false);
            this.grpGroup.PerformLayout();
            this.grpComplex.ResumeLayout(false);
            this.grpComplex.PerformLayout();
            this.grpComplexCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCount)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexOrder)).EndInit();
            this.grpComplexOrder.ResumeLayout(false);
            this.grpComplexOrder.PerformLayout();
            this.grpComplexCompare.ResumeLayout(false);
            this.grpComplexCompare.PerformLayout();
            this.grpComplexCount.ResumeLayout(false);
            this.grpComplexCount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
