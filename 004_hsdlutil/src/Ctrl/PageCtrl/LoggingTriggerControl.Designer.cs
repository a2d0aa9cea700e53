namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	partial class LoggingTriggerControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingTriggerControl));
			this.lblLoggingTriggerTitle = new System.Windows.Forms.Label();
			this.lblComplexTypeOrder = new System.Windows.Forms.Label();
			this.lblComplexTypeCount = new System.Windows.Forms.Label();
			this.lblComplexTypeAnd = new System.Windows.Forms.Label();
			this.grpComplexCondition = new System.Windows.Forms.GroupBox();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.grdComplexCompare = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.grdComplexOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.grdComplexCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.lblTriggerTypeOr = new System.Windows.Forms.Label();
			this.rdoComplexTypeCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoComplexTypeOr = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoComplexTypeAnd = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoComplexTypeOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.grpComplex = new System.Windows.Forms.GroupBox();
			this.grpComplexCount = new System.Windows.Forms.GroupBox();
			this.lblCount = new System.Windows.Forms.Label();
			this.cmbCountConditionType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.txtCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.lblConditionType = new System.Windows.Forms.Label();
			this.lblCountTypeEndCondition = new System.Windows.Forms.Label();
			this.lblCountTypeCountOver = new System.Windows.Forms.Label();
			this.rdoCountTypeEndCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCountTypeCountOver = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.lblCountConditionType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.grpComplexOrder = new System.Windows.Forms.GroupBox();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.chkTimeout = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.lblOrderTypeDifferentOrder = new System.Windows.Forms.Label();
			this.lblOrderTypeComplete = new System.Windows.Forms.Label();
			this.rdoOrderTypeDifferentOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoOrderTypeComplete = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.panelSimple = new System.Windows.Forms.Panel();
			this.btnEditSimple = new System.Windows.Forms.Button();
			this.grdSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.txtFilter = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.btnFilter = new System.Windows.Forms.Button();
			this.lblFilter = new System.Windows.Forms.Label();
			this.rdoTriggerTypeSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoTriggerTypeComplex = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.grpComplexCondition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdComplexOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdComplexCount)).BeginInit();
			this.grpComplex.SuspendLayout();
			this.grpComplexCount.SuspendLayout();
			this.grpComplexOrder.SuspendLayout();
			this.panelSimple.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSimple)).BeginInit();
			this.SuspendLayout();
			//
			// lblLoggingTriggerTitle
			//
			resources.ApplyResources(this.lblLoggingTriggerTitle, "lblLoggingTriggerTitle");
			this.lblLoggingTriggerTitle.Name = "lblLoggingTriggerTitle";
			//
			// lblComplexTypeOrder
			//
			resources.ApplyResources(this.lblComplexTypeOrder, "lblComplexTypeOrder");
			this.lblComplexTypeOrder.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblComplexTypeOrder.Name = "lblComplexTypeOrder";
			//
			// lblComplexTypeCount
			//
			resources.ApplyResources(this.lblComplexTypeCount, "lblComplexTypeCount");
			this.lblComplexTypeCount.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblComplexTypeCount.Name = "lblComplexTypeCount";
			//
			// lblComplexTypeAnd
			//
			resources.ApplyResources(this.lblComplexTypeAnd, "lblComplexTypeAnd");
			this.lblComplexTypeAnd.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblComplexTypeAnd.Name = "lblComplexTypeAnd";
			//
			// grpComplexCondition
			//
			this.grpComplexCondition.Controls.Add(this.btnEdit);
			this.grpComplexCondition.Controls.Add(this.btnDown);
			this.grpComplexCondition.Controls.Add(this.btnUp);
			this.grpComplexCondition.Controls.Add(this.btnDelete);
			this.grpComplexCondition.Controls.Add(this.grdComplexCompare);
			this.grpComplexCondition.Controls.Add(this.grdComplexOrder);
			this.grpComplexCondition.Controls.Add(this.grdComplexCount);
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
			this.grdComplexCompare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
			this.grdComplexCompare.SelChange += new System.EventHandler(this.GridSelChange);
			this.grdComplexCompare.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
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
			this.grdComplexOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
			this.grdComplexOrder.SelChange += new System.EventHandler(this.GridSelChange);
			this.grdComplexOrder.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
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
			// lblTriggerTypeOr
			//
			resources.ApplyResources(this.lblTriggerTypeOr, "lblTriggerTypeOr");
			this.lblTriggerTypeOr.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTriggerTypeOr.Name = "lblTriggerTypeOr";
			//
			// rdoComplexTypeCount
			//
			resources.ApplyResources(this.rdoComplexTypeCount, "rdoComplexTypeCount");
			this.rdoComplexTypeCount.BoolValue = false;
			this.rdoComplexTypeCount.Name = "rdoComplexTypeCount";
			this.rdoComplexTypeCount.UseVisualStyleBackColor = true;
			this.rdoComplexTypeCount.CheckedChanged += new System.EventHandler(this.DataChanged);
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
			// rdoComplexTypeOrder
			//
			resources.ApplyResources(this.rdoComplexTypeOrder, "rdoComplexTypeOrder");
			this.rdoComplexTypeOrder.BoolValue = false;
			this.rdoComplexTypeOrder.Name = "rdoComplexTypeOrder";
			this.rdoComplexTypeOrder.UseVisualStyleBackColor = true;
			this.rdoComplexTypeOrder.CheckedChanged += new System.EventHandler(this.DataChanged);
			//
			// grpComplex
			//
			this.grpComplex.Controls.Add(this.lblComplexTypeOrder);
			this.grpComplex.Controls.Add(this.lblComplexTypeCount);
			this.grpComplex.Controls.Add(this.lblComplexTypeAnd);
			this.grpComplex.Controls.Add(this.lblTriggerTypeOr);
			this.grpComplex.Controls.Add(this.rdoComplexTypeCount);
			this.grpComplex.Controls.Add(this.rdoComplexTypeOr);
			this.grpComplex.Controls.Add(this.rdoComplexTypeAnd);
			this.grpComplex.Controls.Add(this.rdoComplexTypeOrder);
			this.grpComplex.Controls.Add(this.grpComplexCondition);
			this.grpComplex.Controls.Add(this.grpComplexCount);
			this.grpComplex.Controls.Add(this.grpComplexOrder);
			resources.ApplyResources(this.grpComplex, "grpComplex");
			this.grpComplex.Name = "grpComplex";
			this.grpComplex.TabStop = false;
			//
			// grpComplexCount
			//
			this.grpComplexCount.Controls.Add(this.lblCount);
			this.grpComplexCount.Controls.Add(this.cmbCountConditionType);
			this.grpComplexCount.Controls.Add(this.txtCount);
			this.grpComplexCount.Controls.Add(this.lblConditionType);
			this.grpComplexCount.Controls.Add(this.lblCountTypeEndCondition);
			this.grpComplexCount.Controls.Add(this.lblCountTypeCountOver);
			this.grpComplexCount.Controls.Add(this.rdoCountTypeEndCondition);
			this.grpComplexCount.Controls.Add(this.rdoCountTypeCountOver);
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
			// panelSimple
			//
			this.panelSimple.Controls.Add(this.btnEditSimple);
			this.panelSimple.Controls.Add(this.grdSimple);
			resources.ApplyResources(this.panelSimple, "panelSimple");
			this.panelSimple.Name = "panelSimple";
			//
			// btnEditSimple
			//
			resources.ApplyResources(this.btnEditSimple, "btnEditSimple");
			this.btnEditSimple.Name = "btnEditSimple";
			this.btnEditSimple.UseVisualStyleBackColor = true;
			this.btnEditSimple.Click += new System.EventHandler(this.btnEditSimple_Click);
			//
			// grdSimple
			//
			this.grdSimple.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdSimple.AllowEditing = false;
			this.grdSimple.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdSimple.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdSimple.BackColor = System.Drawing.Color.AliceBlue;
			resources.ApplyResources(this.grdSimple, "grdSimple");
			this.grdSimple.ExtendLastCol = true;
			this.grdSimple.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.grdSimple.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
			this.grdSimple.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.grdSimple.Name = "grdSimple";
			this.grdSimple.Rows.Count = 2;
			this.grdSimple.Rows.DefaultSize = 16;
			this.grdSimple.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdSimple.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdSimple.SelectedCols")));
			this.grdSimple.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdSimple.SelectedRows")));
			this.grdSimple.StyleInfo = resources.GetString("grdSimple.StyleInfo");
			//
			// txtFilter
			//
			resources.ApplyResources(this.txtFilter, "txtFilter");
			this.txtFilter.IsRequired = false;
			this.txtFilter.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.ReadOnly = true;
			this.txtFilter.StringValue = "";
			this.txtFilter.TabStop = false;
			//
			// btnFilter
			//
			resources.ApplyResources(this.btnFilter, "btnFilter");
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.UseVisualStyleBackColor = true;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			//
			// lblFilter
			//
			resources.ApplyResources(this.lblFilter, "lblFilter");
			this.lblFilter.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFilter.Name = "lblFilter";
			//
			// rdoTriggerTypeSimple
			//
			resources.ApplyResources(this.rdoTriggerTypeSimple, "rdoTriggerTypeSimple");
			this.rdoTriggerTypeSimple.BoolValue = false;
			this.rdoTriggerTypeSimple.Name = "rdoTriggerTypeSimple";
			this.rdoTriggerTypeSimple.UseVisualStyleBackColor = true;
			this.rdoTriggerTypeSimple.CheckedChanged += new System.EventHandler(this.DataChanged);
			//
			// rdoTriggerTypeComplex
			//
			resources.ApplyResources(this.rdoTriggerTypeComplex, "rdoTriggerTypeComplex");
			this.rdoTriggerTypeComplex.BoolValue = false;
			this.rdoTriggerTypeComplex.Name = "rdoTriggerTypeComplex";
			this.rdoTriggerTypeComplex.UseVisualStyleBackColor = true;
			this.rdoTriggerTypeComplex.CheckedChanged += new System.EventHandler(this.DataChanged);
			//
			// LoggingTriggerControl
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.rdoTriggerTypeComplex);
			this.Controls.Add(this.rdoTriggerTypeSimple);
			this.Controls.Add(this.lblFilter);
			this.Controls.Add(this.txtFilter);
			this.Controls.Add(this.lblLoggingTriggerTitle);
			this.Controls.Add(this.btnFilter);
			this.Controls.Add(this.panelSimple);
			this.Controls.Add(this.grpComplex);
			resources.ApplyResources(this, "$this");
			this.Name = "LoggingTriggerControl";
			this.grpComplexCondition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdComplexOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdComplexCount)).EndInit();
			this.grpComplex.ResumeLayout(false);
			this.grpComplex.PerformLayout();
			this.grpComplexCount.ResumeLayout(false);
			this.grpComplexCount.PerformLayout();
			this.grpComplexOrder.ResumeLayout(false);
			this.grpComplexOrder.PerformLayout();
			this.panelSimple.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdSimple)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLoggingTriggerTitle;
		private System.Windows.Forms.Label lblComplexTypeOrder;
		private System.Windows.Forms.Label lblComplexTypeCount;
		private System.Windows.Forms.Label lblComplexTypeAnd;
		private System.Windows.Forms.GroupBox grpComplexCondition;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Label lblTriggerTypeOr;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoComplexTypeCount;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoComplexTypeOr;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoComplexTypeAnd;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoComplexTypeOrder;
		private System.Windows.Forms.GroupBox grpComplex;
		private System.Windows.Forms.Panel panelSimple;
		private System.Windows.Forms.Button btnEditSimple;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdSimple;
		private System.Windows.Forms.GroupBox grpComplexOrder;
		private System.Windows.Forms.Label lblTimeout;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkTimeout;
		private System.Windows.Forms.Label lblOrderTypeDifferentOrder;
		private System.Windows.Forms.Label lblOrderTypeComplete;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoOrderTypeDifferentOrder;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoOrderTypeComplete;
		private System.Windows.Forms.GroupBox grpComplexCount;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbCountConditionType;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtCount;
		private System.Windows.Forms.Label lblConditionType;
		private System.Windows.Forms.Label lblCountTypeEndCondition;
		private System.Windows.Forms.Label lblCountTypeCountOver;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCountTypeEndCondition;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCountTypeCountOver;
		private System.Windows.Forms.Label lblCount;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdComplexCompare;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdComplexCount;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdComplexOrder;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtFilter;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.Label lblFilter;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox lblCountConditionType;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerTypeSimple;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerTypeComplex;
	}
}
