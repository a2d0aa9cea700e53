namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	partial class DeviceDataReplaceForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDataReplaceForm));
			this.grpTargetAccessCpu = new System.Windows.Forms.GroupBox();
			this.cmbAccessCpu = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
			this.lblAccessCpu = new System.Windows.Forms.Label();
			this.lblTargetAccessCpu = new System.Windows.Forms.Label();
			this.grpTargetRange = new System.Windows.Forms.GroupBox();
			this.lblRegionTypeProject = new System.Windows.Forms.Label();
			this.lblTargetRange = new System.Windows.Forms.Label();
			this.lblRegionTypeActiveSetting = new System.Windows.Forms.Label();
			this.rdoRegionTypeProject = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoRegionTypeActiveSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.btnClose = new System.Windows.Forms.Button();
			this.btnExe = new System.Windows.Forms.Button();
			this.grdDeviceReplace = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.lblDeviceReplace = new System.Windows.Forms.Label();
			this.grpTargetAccessCpu.SuspendLayout();
			this.grpTargetRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDeviceReplace)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpTargetAccessCpu
			// 
			resources.ApplyResources(this.grpTargetAccessCpu, "grpTargetAccessCpu");
			this.grpTargetAccessCpu.Controls.Add(this.cmbAccessCpu);
			this.grpTargetAccessCpu.Controls.Add(this.lblAccessCpu);
			this.grpTargetAccessCpu.Controls.Add(this.lblTargetAccessCpu);
			this.grpTargetAccessCpu.Name = "grpTargetAccessCpu";
			this.grpTargetAccessCpu.TabStop = false;
			// 
			// cmbAccessCpu
			// 
			this.cmbAccessCpu.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAccessCpu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmbAccessCpu, "cmbAccessCpu");
			this.cmbAccessCpu.FormattingEnabled = true;
			this.cmbAccessCpu.IntValue = 0;
			this.cmbAccessCpu.ItemName = null;
			this.cmbAccessCpu.Name = "cmbAccessCpu";
			this.cmbAccessCpu.ReadOnly = false;
			this.cmbAccessCpu.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblAccessCpu
			// 
			resources.ApplyResources(this.lblAccessCpu, "lblAccessCpu");
			this.lblAccessCpu.Name = "lblAccessCpu";
			// 
			// lblTargetAccessCpu
			// 
			resources.ApplyResources(this.lblTargetAccessCpu, "lblTargetAccessCpu");
			this.lblTargetAccessCpu.CausesValidation = false;
			this.lblTargetAccessCpu.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTargetAccessCpu.Name = "lblTargetAccessCpu";
			// 
			// grpTargetRange
			// 
			resources.ApplyResources(this.grpTargetRange, "grpTargetRange");
			this.grpTargetRange.Controls.Add(this.lblRegionTypeProject);
			this.grpTargetRange.Controls.Add(this.lblTargetRange);
			this.grpTargetRange.Controls.Add(this.lblRegionTypeActiveSetting);
			this.grpTargetRange.Controls.Add(this.rdoRegionTypeProject);
			this.grpTargetRange.Controls.Add(this.rdoRegionTypeActiveSetting);
			this.grpTargetRange.Name = "grpTargetRange";
			this.grpTargetRange.TabStop = false;
			// 
			// lblRegionTypeProject
			// 
			resources.ApplyResources(this.lblRegionTypeProject, "lblRegionTypeProject");
			this.lblRegionTypeProject.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblRegionTypeProject.Name = "lblRegionTypeProject";
			// 
			// lblTargetRange
			// 
			resources.ApplyResources(this.lblTargetRange, "lblTargetRange");
			this.lblTargetRange.CausesValidation = false;
			this.lblTargetRange.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblTargetRange.Name = "lblTargetRange";
			// 
			// lblRegionTypeActiveSetting
			// 
			resources.ApplyResources(this.lblRegionTypeActiveSetting, "lblRegionTypeActiveSetting");
			this.lblRegionTypeActiveSetting.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblRegionTypeActiveSetting.Name = "lblRegionTypeActiveSetting";
			// 
			// rdoRegionTypeProject
			// 
			resources.ApplyResources(this.rdoRegionTypeProject, "rdoRegionTypeProject");
			this.rdoRegionTypeProject.BoolValue = false;
			this.rdoRegionTypeProject.Name = "rdoRegionTypeProject";
			this.rdoRegionTypeProject.UseVisualStyleBackColor = true;
			this.rdoRegionTypeProject.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoRegionTypeActiveSetting
			// 
			resources.ApplyResources(this.rdoRegionTypeActiveSetting, "rdoRegionTypeActiveSetting");
			this.rdoRegionTypeActiveSetting.BoolValue = false;
			this.rdoRegionTypeActiveSetting.Name = "rdoRegionTypeActiveSetting";
			this.rdoRegionTypeActiveSetting.UseVisualStyleBackColor = true;
			this.rdoRegionTypeActiveSetting.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// btnExe
			// 
			resources.ApplyResources(this.btnExe, "btnExe");
			this.btnExe.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExe.Name = "btnExe";
			this.btnExe.UseVisualStyleBackColor = true;
			// 
			// grdDeviceReplace
			// 
			this.grdDeviceReplace.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdDeviceReplace.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdDeviceReplace.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdDeviceReplace, "grdDeviceReplace");
			this.grdDeviceReplace.ContextMenuStrip = this.contextMenuStrip;
			this.grdDeviceReplace.ExtendLastCol = true;
			this.grdDeviceReplace.ItemName = null;
			this.grdDeviceReplace.Name = "grdDeviceReplace";
			this.grdDeviceReplace.Rows.Count = 33;
			this.grdDeviceReplace.Rows.DefaultSize = 16;
			this.grdDeviceReplace.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceReplace.SelectedCols")));
			this.grdDeviceReplace.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDeviceReplace.SelectedRows")));
			this.grdDeviceReplace.StyleInfo = resources.GetString("grdDeviceReplace.StyleInfo");
			this.grdDeviceReplace.Tree.Column = 1;
			this.grdDeviceReplace.Tree.Indent = 16;
			this.grdDeviceReplace.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
			this.grdDeviceReplace.ChangeEdit += new System.EventHandler(this.DataChanged);
			this.grdDeviceReplace.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDeviceReplace_KeyDown);
			this.grdDeviceReplace.Leave += new System.EventHandler(this.grdDevice_LeaveCell);
			this.grdDeviceReplace.LeaveCell += new System.EventHandler(this.grdDevice_LeaveCell);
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
			// lblDeviceReplace
			// 
			resources.ApplyResources(this.lblDeviceReplace, "lblDeviceReplace");
			this.lblDeviceReplace.CausesValidation = false;
			this.lblDeviceReplace.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblDeviceReplace.Name = "lblDeviceReplace";
			// 
			// DeviceDataReplaceForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblDeviceReplace);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnExe);
			this.Controls.Add(this.grdDeviceReplace);
			this.Controls.Add(this.grpTargetAccessCpu);
			this.Controls.Add(this.grpTargetRange);
			this.DialogAcceptButton = this.btnExe;
			this.DialogCancelButton = this.btnClose;
			this.MinimizeBox = false;
			this.Name = "DeviceDataReplaceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.DeviceDataReplaceForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataReplaceForm_FormClosing);
			this.grpTargetAccessCpu.ResumeLayout(false);
			this.grpTargetAccessCpu.PerformLayout();
			this.grpTargetRange.ResumeLayout(false);
			this.grpTargetRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDeviceReplace)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdDeviceReplace;
		private System.Windows.Forms.GroupBox grpTargetAccessCpu;
		private System.Windows.Forms.Label lblAccessCpu;
		private System.Windows.Forms.Label lblTargetAccessCpu;
		private System.Windows.Forms.GroupBox grpTargetRange;
		private System.Windows.Forms.Label lblRegionTypeProject;
		private System.Windows.Forms.Label lblTargetRange;
		private System.Windows.Forms.Label lblRegionTypeActiveSetting;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoRegionTypeProject;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoRegionTypeActiveSetting;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnExe;
		private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbAccessCpu;
		private System.Windows.Forms.Label lblDeviceReplace;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
	}
}
