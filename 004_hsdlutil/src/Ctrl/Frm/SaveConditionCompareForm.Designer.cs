namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    partial class SaveConditionCompareForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

#region Windows Form Designer generated code

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveConditionCompareForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.rdoTriggerTypeComplex = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoTriggerTypeSimple = new Ctrl.Component.CustomRadioButton(this.components);
            this.grpSimple = new System.Windows.Forms.GroupBox();
            this.lblTriggerConditionTypeInterval = new System.Windows.Forms.Label();
            this.cmbIntervalTimeUnit = new HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.cmbIntervalTime = new HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.lblIntervalTime = new System.Windows.Forms.Label();
            this.rdoTriggerConditionTypeInterval = new Ctrl.Component.CustomRadioButton(this.components);
            this.lblTriggerConditionTypeUnit = new System.Windows.Forms.Label();
            this.lblTriggerConditionTypeTime = new System.Windows.Forms.Label();
            this.lblTriggerConditionTypeCycle = new System.Windows.Forms.Label();
            this.lblTriggerConditionTypeDevice = new System.Windows.Forms.Label();
            this.grdTimeSpecify = new HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblConstantIntervalUnit = new System.Windows.Forms.Label();
            this.txtConstantInterval = new Ctrl.Component.CustomIntegerTextBox();
            this.rdoTriggerConditionTypeDevice = new Ctrl.Component.CustomRadioButton(this.components);
            this.grpCompareType = new System.Windows.Forms.GroupBox();
            this.grdDeviceData = new HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.grdValueChanged = new HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblCompareTypeValueChanged = new System.Windows.Forms.Label();
            this.lblCompareTypeCompare = new System.Windows.Forms.Label();
            this.rdoCompareTypeValueChanged = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCompareTypeCompare = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoTriggerConditionTypeUnit = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoTriggerConditionTypeTime = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoTriggerConditionTypeCycle = new Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplex = new System.Windows.Forms.GroupBox();
            this.lblComplexTypeAnd = new System.Windows.Forms.Label();
            this.lblTriggerTypeOr = new System.Windows.Forms.Label();
            this.rdoComplexTypeOr = new Ctrl.Component.CustomRadioButton(this.components);
            this.rdoComplexTypeAnd = new Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplexCondition = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grdComplexCompare = new HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSimple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimeSpecify)).BeginInit();
            this.grpCompareType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdValueChanged)).BeginInit();
            this.grpComplex.SuspendLayout();
            this.grpComplexCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // rdoTriggerTypeComplex
            // 
            resources.ApplyResources(this.rdoTriggerTypeComplex, "rdoTriggerTypeComplex");
            this.rdoTriggerTypeComplex.BoolValue = false;
            this.rdoTriggerTypeComplex.Name = "rdoTriggerTypeComplex";
            this.rdoTriggerTypeComplex.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeComplex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTriggerTypeSimple
            // 
            resources.ApplyResources(this.rdoTriggerTypeSimple, "rdoTriggerTypeSimple");
            this.rdoTriggerTypeSimple.BoolValue = false;
            this.rdoTriggerTypeSimple.Name = "rdoTriggerTypeSimple";
            this.rdoTriggerTypeSimple.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeSimple.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpSimple
            // 
            this.grpSimple.Controls.Add(this.lblTriggerConditionTypeInterval);
            this.grpSimple.Controls.Add(this.cmbIntervalTimeUnit);
            this.grpSimple.Controls.Add(this.cmbIntervalTime);
            this.grpSimple.Controls.Add(this.lblIntervalTime);
            this.grpSimple.Controls.Add(this.rdoTriggerConditionTypeInterval);
            this.grpSimple.Controls.Add(this.lblTriggerConditionTypeUnit);
            this.grpSimple.Controls.Add(this.lblTriggerConditionTypeTime);
            this.grpSimple.Controls.Add(this.lblTriggerConditionTypeCycle);
            this.grpSimple.Controls.Add(this.lblTriggerConditionTypeDevice);
            this.grpSimple.Controls.Add(this.grdTimeSpecify);
            this.grpSimple.Controls.Add(this.lblConstantIntervalUnit);
            this.grpSimple.Controls.Add(this.txtConstantInterval);
            this.grpSimple.Controls.Add(this.rdoTriggerConditionTypeDevice);
            this.grpSimple.Controls.Add(this.grpCompareType);
            this.grpSimple.Controls.Add(this.rdoTriggerConditionTypeUnit);
            this.grpSimple.Controls.Add(this.rdoTriggerConditionTypeTime);
            this.grpSimple.Controls.Add(this.rdoTriggerConditionTypeCycle);
            resources.ApplyResources(this.grpSimple, "grpSimple");
            this.grpSimple.Name = "grpSimple";
            this.grpSimple.TabStop = false;
            // 
            // lblTriggerConditionTypeInterval
            // 
            resources.ApplyResources(this.lblTriggerConditionTypeInterval, "lblTriggerConditionTypeInterval");
            this.lblTriggerConditionTypeInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerConditionTypeInterval.Name = "lblTriggerConditionTypeInterval";
            // 
            // cmbIntervalTimeUnit
            // 
            this.cmbIntervalTimeUnit.BackColor = System.Drawing.SystemColors.Window;
            this.cmbIntervalTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTimeUnit, "cmbIntervalTimeUnit");
            this.cmbIntervalTimeUnit.FormattingEnabled = true;
            this.cmbIntervalTimeUnit.IntValue = 0;
            this.cmbIntervalTimeUnit.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbIntervalTimeUnit.Name = "cmbIntervalTimeUnit";
            this.cmbIntervalTimeUnit.ReadOnly = false;
            this.cmbIntervalTimeUnit.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbIntervalTime
            // 
            this.cmbIntervalTime.BackColor = System.Drawing.SystemColors.Window;
            this.cmbIntervalTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTime, "cmbIntervalTime");
            this.cmbIntervalTime.FormattingEnabled = true;
            this.cmbIntervalTime.IntValue = 0;
            this.cmbIntervalTime.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbIntervalTime.Name = "cmbIntervalTime";
            this.cmbIntervalTime.ReadOnly = false;
            this.cmbIntervalTime.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIntervalTime
            // 
            resources.ApplyResources(this.lblIntervalTime, "lblIntervalTime");
            this.lblIntervalTime.Name = "lblIntervalTime";
            // 
            // rdoTriggerConditionTypeInterval
            // 
            resources.ApplyResources(this.rdoTriggerConditionTypeInterval, "rdoTriggerConditionTypeInterval");
            this.rdoTriggerConditionTypeInterval.BoolValue = false;
            this.rdoTriggerConditionTypeInterval.Name = "rdoTriggerConditionTypeInterval";
            this.rdoTriggerConditionTypeInterval.UseVisualStyleBackColor = true;
            this.rdoTriggerConditionTypeInterval.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblTriggerConditionTypeUnit
            // 
            resources.ApplyResources(this.lblTriggerConditionTypeUnit, "lblTriggerConditionTypeUnit");
            this.lblTriggerConditionTypeUnit.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerConditionTypeUnit.Name = "lblTriggerConditionTypeUnit";
            // 
            // lblTriggerConditionTypeTime
            // 
            resources.ApplyResources(this.lblTriggerConditionTypeTime, "lblTriggerConditionTypeTime");
            this.lblTriggerConditionTypeTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerConditionTypeTime.Name = "lblTriggerConditionTypeTime";
            // 
            // lblTriggerConditionTypeCycle
            // 
            resources.ApplyResources(this.lblTriggerConditionTypeCycle, "lblTriggerConditionTypeCycle");
            this.lblTriggerConditionTypeCycle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerConditionTypeCycle.Name = "lblTriggerConditionTypeCycle";
            // 
            // lblTriggerConditionTypeDevice
            // 
            resources.ApplyResources(this.lblTriggerConditionTypeDevice, "lblTriggerConditionTypeDevice");
            this.lblTriggerConditionTypeDevice.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerConditionTypeDevice.Name = "lblTriggerConditionTypeDevice";
            // 
            // grdTimeSpecify
            // 
            this.grdTimeSpecify.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdTimeSpecify.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdTimeSpecify.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdTimeSpecify, "grdTimeSpecify");
            this.grdTimeSpecify.ExtendLastCol = true;
            this.grdTimeSpecify.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdTimeSpecify.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdTimeSpecify.Name = "grdTimeSpecify";
            this.grdTimeSpecify.Rows.Count = 2;
            this.grdTimeSpecify.Rows.DefaultSize = 16;
            this.grdTimeSpecify.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdTimeSpecify.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdTimeSpecify.SelectedCols")));
            this.grdTimeSpecify.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdTimeSpecify.SelectedRows")));
            this.grdTimeSpecify.StyleInfo = resources.GetString("grdTimeSpecify.StyleInfo");
            this.grdTimeSpecify.ChangeEdit += new System.EventHandler(this.DataChanged);
            // 
            // lblConstantIntervalUnit
            // 
            resources.ApplyResources(this.lblConstantIntervalUnit, "lblConstantIntervalUnit");
            this.lblConstantIntervalUnit.Name = "lblConstantIntervalUnit";
            // 
            // txtConstantInterval
            // 
            resources.ApplyResources(this.txtConstantInterval, "txtConstantInterval");
            this.txtConstantInterval.IntValue = 0;
            this.txtConstantInterval.IsRequired = true;
            this.txtConstantInterval.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtConstantInterval.Max = 86400;
            this.txtConstantInterval.Min = 1;
            this.txtConstantInterval.Name = "txtConstantInterval";
            this.txtConstantInterval.StringValue = "";
            this.txtConstantInterval.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTriggerConditionTypeDevice
            // 
            resources.ApplyResources(this.rdoTriggerConditionTypeDevice, "rdoTriggerConditionTypeDevice");
            this.rdoTriggerConditionTypeDevice.BoolValue = false;
            this.rdoTriggerConditionTypeDevice.Name = "rdoTriggerConditionTypeDevice";
            this.rdoTriggerConditionTypeDevice.UseVisualStyleBackColor = true;
            this.rdoTriggerConditionTypeDevice.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpCompareType
            // 
            this.grpCompareType.Controls.Add(this.grdDeviceData);
            this.grpCompareType.Controls.Add(this.grdValueChanged);
            this.grpCompareType.Controls.Add(this.lblCompareTypeValueChanged);
            this.grpCompareType.Controls.Add(this.lblCompareTypeCompare);
            this.grpCompareType.Controls.Add(this.rdoCompareTypeValueChanged);
            this.grpCompareType.Controls.Add(this.rdoCompareTypeCompare);
            resources.ApplyResources(this.grpCompareType, "grpCompareType");
            this.grpCompareType.Name = "grpCompareType";
            this.grpCompareType.TabStop = false;
            // 
            // grdDeviceData
            // 
            this.grdDeviceData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdDeviceData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdDeviceData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdDeviceData, "grdDeviceData");
            this.grdDeviceData.ExtendLastCol = true;
            this.grdDeviceData.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdDeviceData.Name = "grdDeviceData";
            this.grdDeviceData.Rows.Count = 2;
            this.grdDeviceData.Rows.DefaultSize = 16;
            this.grdDeviceData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdDeviceData.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceData.SelectedCols")));
            this.grdDeviceData.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceData.SelectedRows")));
            this.grdDeviceData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.grdDeviceData.StyleInfo = resources.GetString("grdDeviceData.StyleInfo");
            this.grdDeviceData.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdDeviceData.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellButtonClick);
            this.grdDeviceData.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDeviceData_CellChanged);
            // 
            // grdValueChanged
            // 
            this.grdValueChanged.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdValueChanged.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdValueChanged.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdValueChanged, "grdValueChanged");
            this.grdValueChanged.ExtendLastCol = true;
            this.grdValueChanged.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdValueChanged.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdValueChanged.Name = "grdValueChanged";
            this.grdValueChanged.Rows.Count = 2;
            this.grdValueChanged.Rows.DefaultSize = 16;
            this.grdValueChanged.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdValueChanged.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdValueChanged.SelectedCols")));
            this.grdValueChanged.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdValueChanged.SelectedRows")));
            this.grdValueChanged.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.Always;
            this.grdValueChanged.StyleInfo = resources.GetString("grdValueChanged.StyleInfo");
            this.grdValueChanged.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdValueChanged.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdValueChanged_CellButtonClick);
            // 
            // lblCompareTypeValueChanged
            // 
            resources.ApplyResources(this.lblCompareTypeValueChanged, "lblCompareTypeValueChanged");
            this.lblCompareTypeValueChanged.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCompareTypeValueChanged.Name = "lblCompareTypeValueChanged";
            // 
            // lblCompareTypeCompare
            // 
            resources.ApplyResources(this.lblCompareTypeCompare, "lblCompareTypeCompare");
            this.lblCompareTypeCompare.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCompareTypeCompare.Name = "lblCompareTypeCompare";
            // 
            // rdoCompareTypeValueChanged
            // 
            resources.ApplyResources(this.rdoCompareTypeValueChanged, "rdoCompareTypeValueChanged");
            this.rdoCompareTypeValueChanged.BoolValue = false;
            this.rdoCompareTypeValueChanged.Name = "rdoCompareTypeValueChanged";
            this.rdoCompareTypeValueChanged.UseVisualStyleBackColor = true;
            this.rdoCompareTypeValueChanged.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCompareTypeCompare
            // 
            resources.ApplyResources(this.rdoCompareTypeCompare, "rdoCompareTypeCompare");
            this.rdoCompareTypeCompare.BoolValue = false;
            this.rdoCompareTypeCompare.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.rdoCompareTypeCompare.Name = "rdoCompareTypeCompare";
            this.rdoCompareTypeCompare.UseVisualStyleBackColor = true;
            this.rdoCompareTypeCompare.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTriggerConditionTypeUnit
            // 
            resources.ApplyResources(this.rdoTriggerConditionTypeUnit, "rdoTriggerConditionTypeUnit");
            this.rdoTriggerConditionTypeUnit.BoolValue = false;
            this.rdoTriggerConditionTypeUnit.Name = "rdoTriggerConditionTypeUnit";
            this.rdoTriggerConditionTypeUnit.UseVisualStyleBackColor = true;
            this.rdoTriggerConditionTypeUnit.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTriggerConditionTypeTime
            // 
            resources.ApplyResources(this.rdoTriggerConditionTypeTime, "rdoTriggerConditionTypeTime");
            this.rdoTriggerConditionTypeTime.BoolValue = false;
            this.rdoTriggerConditionTypeTime.Name = "rdoTriggerConditionTypeTime";
            this.rdoTriggerConditionTypeTime.UseVisualStyleBackColor = true;
            this.rdoTriggerConditionTypeTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTriggerConditionTypeCycle
            // 
            resources.ApplyResources(this.rdoTriggerConditionTypeCycle, "rdoTriggerConditionTypeCycle");
            this.rdoTriggerConditionTypeCycle.BoolValue = false;
            this.rdoTriggerConditionTypeCycle.Name = "rdoTriggerConditionTypeCycle";
            this.rdoTriggerConditionTypeCycle.UseVisualStyleBackColor = true;
            this.rdoTriggerConditionTypeCycle.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplex
            // 
            this.grpComplex.Controls.Add(this.lblComplexTypeAnd);
            this.grpComplex.Controls.Add(this.lblTriggerTypeOr);
            this.grpComplex.Controls.Add(this.rdoComplexTypeOr);
            this.grpComplex.Controls.Add(this.rdoComplexTypeAnd);
            this.grpComplex.Controls.Add(this.grpComplexCondition);
            resources.ApplyResources(this.grpComplex, "grpComplex");
            this.grpComplex.Name = "grpComplex";
            this.grpComplex.TabStop = false;
            // 
            // lblComplexTypeAnd
            // 
            resources.ApplyResources(this.lblComplexTypeAnd, "lblComplexTypeAnd");
            this.lblComplexTypeAnd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComplexTypeAnd.Name = "lblComplexTypeAnd";
            // 
            // lblTriggerTypeOr
            // 
            resources.ApplyResources(this.lblTriggerTypeOr, "lblTriggerTypeOr");
            this.lblTriggerTypeOr.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTriggerTypeOr.Name = "lblTriggerTypeOr";
            // 
            // rdoComplexTypeOr
            // 
            resources.ApplyResources(this.rdoComplexTypeOr, "rdoComplexTypeOr");
            this.rdoComplexTypeOr.BoolValue = false;
            this.rdoComplexTypeOr.Name = "rdoComplexTypeOr";
            this.rdoComplexTypeOr.UseVisualStyleBackColor = true;
            this.rdoComplexTypeOr.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoComplexTypeAnd
            // 
            resources.ApplyResources(this.rdoComplexTypeAnd, "rdoComplexTypeAnd");
            this.rdoComplexTypeAnd.BoolValue = false;
            this.rdoComplexTypeAnd.Name = "rdoComplexTypeAnd";
            this.rdoComplexTypeAnd.UseVisualStyleBackColor = true;
            this.rdoComplexTypeAnd.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplexCondition
            // 
            this.grpComplexCondition.Controls.Add(this.btnEdit);
            this.grpComplexCondition.Controls.Add(this.btnDown);
            this.grpComplexCondition.Controls.Add(this.btnUp);
            this.grpComplexCondition.Controls.Add(this.btnDelete);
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
            this.grdComplexCompare.Rows.Count = 9;
            this.grdComplexCompare.Rows.DefaultSize = 16;
            this.grdComplexCompare.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexCompare.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCompare.SelectedCols")));
            this.grdComplexCompare.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCompare.SelectedRows")));
            this.grdComplexCompare.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexCompare.StyleInfo = resources.GetString("grdComplexCompare.StyleInfo");
            this.grdComplexCompare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplexCompare_KeyDown);
            this.grdComplexCompare.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexCompare.DoubleClick += new System.EventHandler(this.grdComplexCompare_DoubleClick);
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
            // SaveConditionCompareForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.rdoTriggerTypeComplex);
            this.Controls.Add(this.rdoTriggerTypeSimple);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpComplex);
            this.Controls.Add(this.grpSimple);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveConditionCompareForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SaveConditionCompareForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveConditionCompareForm_FormClosing);
            this.grpSimple.ResumeLayout(false);
            this.grpSimple.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTimeSpecify)).EndInit();
            this.grpCompareType.ResumeLayout(false);
            this.grpCompareType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeviceData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdValueChanged)).EndInit();
            this.grpComplex.ResumeLayout(false);
            this.grpComplex.PerformLayout();
            this.grpComplexCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

#endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private Ctrl.Component.CustomRadioButton rdoTriggerTypeComplex;
        private Ctrl.Component.CustomRadioButton rdoTriggerTypeSimple;
        private System.Windows.Forms.GroupBox grpSimple;
        private System.Windows.Forms.Label lblTriggerConditionTypeUnit;
        private System.Windows.Forms.Label lblTriggerConditionTypeTime;
        private System.Windows.Forms.Label lblTriggerConditionTypeCycle;
        private System.Windows.Forms.Label lblTriggerConditionTypeDevice;
        private Ctrl.Component.CustomFlexGrid grdTimeSpecify;
        private System.Windows.Forms.Label lblConstantIntervalUnit;
        private Ctrl.Component.CustomIntegerTextBox txtConstantInterval;
        private Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeDevice;
        private System.Windows.Forms.GroupBox grpCompareType;
        private Ctrl.Component.CustomFlexGrid grdDeviceData;
        private Ctrl.Component.CustomFlexGrid grdValueChanged;
        private System.Windows.Forms.Label lblCompareTypeValueChanged;
        private System.Windows.Forms.Label lblCompareTypeCompare;
        private Ctrl.Component.CustomRadioButton rdoCompareTypeValueChanged;
        private Ctrl.Component.CustomRadioButton rdoCompareTypeCompare;
        private Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeUnit;
        private Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeTime;
        private Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeCycle;
        private Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeInterval;
        private System.Windows.Forms.Label lblIntervalTime;
        private Ctrl.Component.CustomComboBox cmbIntervalTimeUnit;
        private Ctrl.Component.CustomComboBox cmbIntervalTime;
        private System.Windows.Forms.Label lblTriggerConditionTypeInterval;
        private System.Windows.Forms.GroupBox grpComplex;
        private System.Windows.Forms.Label lblComplexTypeAnd;
        private System.Windows.Forms.Label lblTriggerTypeOr;
        private Ctrl.Component.CustomRadioButton rdoComplexTypeOr;
        private Ctrl.Component.CustomRadioButton rdoComplexTypeAnd;
        private System.Windows.Forms.GroupBox grpComplexCondition;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDelete;
        private Ctrl.Component.CustomFlexGrid grdComplexCompare;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
    }
}
