namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm {
	partial class TriggerConditionCompareForm {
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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TriggerConditionCompareForm));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblTriggerConditionTypeUnit = new System.Windows.Forms.Label();
			this.lblTriggerConditionTypeTime = new System.Windows.Forms.Label();
			this.lblTriggerConditionTypeCycle = new System.Windows.Forms.Label();
			this.lblTriggerConditionTypeDevice = new System.Windows.Forms.Label();
			this.lblConstantIntervalUnit = new System.Windows.Forms.Label();
			this.grpCompareType = new System.Windows.Forms.GroupBox();
			this.grdDeviceData = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.grdValueChanged = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.lblCompareTypeValueChanged = new System.Windows.Forms.Label();
			this.lblCompareTypeCompare = new System.Windows.Forms.Label();
			this.rdoCompareTypeValueChanged = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoCompareTypeCompare = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.grdTimeSpecify = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.txtConstantInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.rdoTriggerConditionTypeDevice = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoTriggerConditionTypeUnit = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoTriggerConditionTypeTime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoTriggerConditionTypeCycle = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.lblTriggerConditionTypeLogging = new System.Windows.Forms.Label();
			this.rdoTriggerConditionTypeLogging = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.cmbLogging = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.lblLogging = new System.Windows.Forms.Label();
			this.lblTriggerConditionTypeInterval = new System.Windows.Forms.Label();
			this.cmbIntervalTimeUnit = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.cmbIntervalTime = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.lblIntervalTime = new System.Windows.Forms.Label();
			this.rdoTriggerConditionTypeInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.grpCompareType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDeviceData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdValueChanged)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdTimeSpecify)).BeginInit();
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
			// lblConstantIntervalUnit
			// 
			resources.ApplyResources(this.lblConstantIntervalUnit, "lblConstantIntervalUnit");
			this.lblConstantIntervalUnit.Name = "lblConstantIntervalUnit";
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
			// lblTriggerConditionTypeLogging
			// 
			resources.ApplyResources(this.lblTriggerConditionTypeLogging, "lblTriggerConditionTypeLogging");
			this.lblTriggerConditionTypeLogging.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTriggerConditionTypeLogging.Name = "lblTriggerConditionTypeLogging";
			// 
			// rdoTriggerConditionTypeLogging
			// 
			resources.ApplyResources(this.rdoTriggerConditionTypeLogging, "rdoTriggerConditionTypeLogging");
			this.rdoTriggerConditionTypeLogging.BoolValue = false;
			this.rdoTriggerConditionTypeLogging.Name = "rdoTriggerConditionTypeLogging";
			this.rdoTriggerConditionTypeLogging.UseVisualStyleBackColor = true;
			this.rdoTriggerConditionTypeLogging.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// cmbLogging
			// 
			this.cmbLogging.BackColor = System.Drawing.SystemColors.Window;
			this.cmbLogging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbLogging, "cmbLogging");
			this.cmbLogging.FormattingEnabled = true;
			this.cmbLogging.IntValue = 0;
			this.cmbLogging.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.cmbLogging.Name = "cmbLogging";
			this.cmbLogging.ReadOnly = false;
			this.cmbLogging.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblLogging
			// 
			resources.ApplyResources(this.lblLogging, "lblLogging");
			this.lblLogging.Name = "lblLogging";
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
			// TriggerConditionCompareForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblTriggerConditionTypeInterval);
			this.Controls.Add(this.cmbIntervalTimeUnit);
			this.Controls.Add(this.cmbIntervalTime);
			this.Controls.Add(this.lblIntervalTime);
			this.Controls.Add(this.rdoTriggerConditionTypeInterval);
			this.Controls.Add(this.cmbLogging);
			this.Controls.Add(this.lblLogging);
			this.Controls.Add(this.lblTriggerConditionTypeLogging);
			this.Controls.Add(this.rdoTriggerConditionTypeLogging);
			this.Controls.Add(this.lblTriggerConditionTypeUnit);
			this.Controls.Add(this.lblTriggerConditionTypeTime);
			this.Controls.Add(this.lblTriggerConditionTypeCycle);
			this.Controls.Add(this.lblTriggerConditionTypeDevice);
			this.Controls.Add(this.grdTimeSpecify);
			this.Controls.Add(this.lblConstantIntervalUnit);
			this.Controls.Add(this.txtConstantInterval);
			this.Controls.Add(this.rdoTriggerConditionTypeDevice);
			this.Controls.Add(this.grpCompareType);
			this.Controls.Add(this.rdoTriggerConditionTypeUnit);
			this.Controls.Add(this.rdoTriggerConditionTypeTime);
			this.Controls.Add(this.rdoTriggerConditionTypeCycle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TriggerConditionCompareForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.TriggerConditionCompareForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TriggerForm_FormClosing);
			this.grpCompareType.ResumeLayout(false);
			this.grpCompareType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDeviceData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdValueChanged)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdTimeSpecify)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblTriggerConditionTypeUnit;
		private System.Windows.Forms.Label lblTriggerConditionTypeTime;
		private System.Windows.Forms.Label lblTriggerConditionTypeCycle;
		private System.Windows.Forms.Label lblTriggerConditionTypeDevice;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdTimeSpecify;
		private System.Windows.Forms.Label lblConstantIntervalUnit;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtConstantInterval;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeDevice;
		private System.Windows.Forms.GroupBox grpCompareType;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdValueChanged;
		private System.Windows.Forms.Label lblCompareTypeValueChanged;
		private System.Windows.Forms.Label lblCompareTypeCompare;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCompareTypeValueChanged;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoCompareTypeCompare;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeUnit;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeTime;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeCycle;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdDeviceData;
		private System.Windows.Forms.Label lblTriggerConditionTypeLogging;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeLogging;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbLogging;
		private System.Windows.Forms.Label lblLogging;
		private System.Windows.Forms.Label lblTriggerConditionTypeInterval;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbIntervalTimeUnit;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbIntervalTime;
		private System.Windows.Forms.Label lblIntervalTime;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoTriggerConditionTypeInterval;
	}
}
