namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
	partial class SystemMailControl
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

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemMailControl));
			this.lblSystemMail = new System.Windows.Forms.Label();
			this.grpMailSetting = new System.Windows.Forms.GroupBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.grdMailSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.lblMailSetting = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.grpMailAccount = new System.Windows.Forms.GroupBox();
			this.txtAuthentication = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.btnAuthentication = new System.Windows.Forms.Button();
			this.grpSmtpPort = new System.Windows.Forms.GroupBox();
			this.lblSmtpPortOtherRange = new System.Windows.Forms.Label();
			this.lblSmtpPortSubmission = new System.Windows.Forms.Label();
			this.rdoSmtpPortTypeOther = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.txtSmtpPortOther = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.lblSmtpPortNormal = new System.Windows.Forms.Label();
			this.rdoSmtpPortTypeSubmission = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.rdoSmtpPortTypeNormal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
			this.txtMailAddress = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.txtSmtpServerName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.lblMailAccount = new System.Windows.Forms.Label();
			this.lblMailAddress = new System.Windows.Forms.Label();
			this.lblSmtpServerName = new System.Windows.Forms.Label();
			this.ValidateWorker = new System.ComponentModel.BackgroundWorker();
			this.grpOption = new System.Windows.Forms.GroupBox();
			this.lblResendBufferTitle = new System.Windows.Forms.Label();
			this.txtResendCapacityUnit = new System.Windows.Forms.Label();
			this.txtResendCapacity = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.txtResendBuffer = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.lblResendBufferUnit = new System.Windows.Forms.Label();
			this.lblResendBuffer = new System.Windows.Forms.Label();
			this.lblResend = new System.Windows.Forms.Label();
			this.chkResend = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.grpMailSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMailSetting)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.grpMailAccount.SuspendLayout();
			this.grpSmtpPort.SuspendLayout();
			this.grpOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSystemMail
			// 
			resources.ApplyResources(this.lblSystemMail, "lblSystemMail");
			this.lblSystemMail.Name = "lblSystemMail";
			// 
			// grpMailSetting
			// 
			resources.ApplyResources(this.grpMailSetting, "grpMailSetting");
			this.grpMailSetting.Controls.Add(this.btnTest);
			this.grpMailSetting.Controls.Add(this.grdMailSetting);
			this.grpMailSetting.Controls.Add(this.btnUp);
			this.grpMailSetting.Controls.Add(this.btnDown);
			this.grpMailSetting.Controls.Add(this.lblMailSetting);
			this.grpMailSetting.Controls.Add(this.btnDelete);
			this.grpMailSetting.Name = "grpMailSetting";
			this.grpMailSetting.TabStop = false;
			// 
			// btnTest
			// 
			resources.ApplyResources(this.btnTest, "btnTest");
			this.btnTest.Name = "btnTest";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// grdMailSetting
			// 
			this.grdMailSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdMailSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdMailSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdMailSetting, "grdMailSetting");
			this.grdMailSetting.ContextMenuStrip = this.contextMenuStrip;
			this.grdMailSetting.ExtendLastCol = true;
			this.grdMailSetting.ItemName = null;
			this.grdMailSetting.Name = "grdMailSetting";
			this.grdMailSetting.Rows.Count = 17;
			this.grdMailSetting.Rows.DefaultSize = 16;
			this.grdMailSetting.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdMailSetting.SelectedCols")));
			this.grdMailSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdMailSetting.SelectedRows")));
			this.grdMailSetting.StyleInfo = resources.GetString("grdMailSetting.StyleInfo");
			this.grdMailSetting.ChangeEdit += new System.EventHandler(this.DataChanged);
			this.grdMailSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMailSetting_KeyDown);
			this.grdMailSetting.SelChange += new System.EventHandler(this.grdMailSetting_SelChange);
			this.grdMailSetting.Leave += new System.EventHandler(this.grdMailSetting_LeaveCell);
			this.grdMailSetting.LeaveCell += new System.EventHandler(this.grdMailSetting_LeaveCell);
			this.grdMailSetting.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdMailSetting_CellChanged);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuCopySetting,
            this.contextMenuPasteSetting,
            this.toolStripSeparator,
            this.contextMenuClear,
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
			// contextMenuClear
			// 
			this.contextMenuClear.Name = "contextMenuClear";
			resources.ApplyResources(this.contextMenuClear, "contextMenuClear");
			this.contextMenuClear.Click += new System.EventHandler(this.contextMenuClear_Click);
			// 
			// contextMenuDelete
			// 
			this.contextMenuDelete.Name = "contextMenuDelete";
			resources.ApplyResources(this.contextMenuDelete, "contextMenuDelete");
			this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
			// 
			// btnUp
			// 
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnUp.Name = "btnUp";
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.Name = "btnDown";
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// lblMailSetting
			// 
			resources.ApplyResources(this.lblMailSetting, "lblMailSetting");
			this.lblMailSetting.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblMailSetting.Name = "lblMailSetting";
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// grpMailAccount
			// 
			this.grpMailAccount.Controls.Add(this.txtAuthentication);
			this.grpMailAccount.Controls.Add(this.btnAuthentication);
			this.grpMailAccount.Controls.Add(this.grpSmtpPort);
			this.grpMailAccount.Controls.Add(this.txtMailAddress);
			this.grpMailAccount.Controls.Add(this.txtSmtpServerName);
			this.grpMailAccount.Controls.Add(this.lblMailAccount);
			this.grpMailAccount.Controls.Add(this.lblMailAddress);
			this.grpMailAccount.Controls.Add(this.lblSmtpServerName);
			resources.ApplyResources(this.grpMailAccount, "grpMailAccount");
			this.grpMailAccount.Name = "grpMailAccount";
			this.grpMailAccount.TabStop = false;
			// 
			// txtAuthentication
			// 
			resources.ApplyResources(this.txtAuthentication, "txtAuthentication");
			this.txtAuthentication.IsRequired = false;
			this.txtAuthentication.ItemName = null;
			this.txtAuthentication.Name = "txtAuthentication";
			this.txtAuthentication.ReadOnly = true;
			this.txtAuthentication.StringValue = "";
			this.txtAuthentication.TabStop = false;
			// 
			// btnAuthentication
			// 
			resources.ApplyResources(this.btnAuthentication, "btnAuthentication");
			this.btnAuthentication.Name = "btnAuthentication";
			this.btnAuthentication.UseVisualStyleBackColor = true;
			this.btnAuthentication.Click += new System.EventHandler(this.btnAuthentication_Click);
			// 
			// grpSmtpPort
			// 
			this.grpSmtpPort.Controls.Add(this.lblSmtpPortOtherRange);
			this.grpSmtpPort.Controls.Add(this.lblSmtpPortSubmission);
			this.grpSmtpPort.Controls.Add(this.rdoSmtpPortTypeOther);
			this.grpSmtpPort.Controls.Add(this.txtSmtpPortOther);
			this.grpSmtpPort.Controls.Add(this.lblSmtpPortNormal);
			this.grpSmtpPort.Controls.Add(this.rdoSmtpPortTypeSubmission);
			this.grpSmtpPort.Controls.Add(this.rdoSmtpPortTypeNormal);
			resources.ApplyResources(this.grpSmtpPort, "grpSmtpPort");
			this.grpSmtpPort.Name = "grpSmtpPort";
			this.grpSmtpPort.TabStop = false;
			// 
			// lblSmtpPortOtherRange
			// 
			resources.ApplyResources(this.lblSmtpPortOtherRange, "lblSmtpPortOtherRange");
			this.lblSmtpPortOtherRange.Name = "lblSmtpPortOtherRange";
			// 
			// lblSmtpPortSubmission
			// 
			resources.ApplyResources(this.lblSmtpPortSubmission, "lblSmtpPortSubmission");
			this.lblSmtpPortSubmission.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSmtpPortSubmission.Name = "lblSmtpPortSubmission";
			// 
			// rdoSmtpPortTypeOther
			// 
			resources.ApplyResources(this.rdoSmtpPortTypeOther, "rdoSmtpPortTypeOther");
			this.rdoSmtpPortTypeOther.BoolValue = false;
			this.rdoSmtpPortTypeOther.Name = "rdoSmtpPortTypeOther";
			this.rdoSmtpPortTypeOther.TabStop = true;
			this.rdoSmtpPortTypeOther.UseVisualStyleBackColor = true;
			this.rdoSmtpPortTypeOther.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtSmtpPortOther
			// 
			resources.ApplyResources(this.txtSmtpPortOther, "txtSmtpPortOther");
			this.txtSmtpPortOther.IntValue = 0;
			this.txtSmtpPortOther.IsRequired = true;
			this.txtSmtpPortOther.ItemName = null;
			this.txtSmtpPortOther.Max = 65535;
			this.txtSmtpPortOther.Min = 1;
			this.txtSmtpPortOther.Name = "txtSmtpPortOther";
			this.txtSmtpPortOther.StringValue = "";
			this.txtSmtpPortOther.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblSmtpPortNormal
			// 
			resources.ApplyResources(this.lblSmtpPortNormal, "lblSmtpPortNormal");
			this.lblSmtpPortNormal.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSmtpPortNormal.Name = "lblSmtpPortNormal";
			// 
			// rdoSmtpPortTypeSubmission
			// 
			resources.ApplyResources(this.rdoSmtpPortTypeSubmission, "rdoSmtpPortTypeSubmission");
			this.rdoSmtpPortTypeSubmission.BoolValue = false;
			this.rdoSmtpPortTypeSubmission.Name = "rdoSmtpPortTypeSubmission";
			this.rdoSmtpPortTypeSubmission.TabStop = true;
			this.rdoSmtpPortTypeSubmission.UseVisualStyleBackColor = true;
			this.rdoSmtpPortTypeSubmission.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoSmtpPortTypeNormal
			// 
			resources.ApplyResources(this.rdoSmtpPortTypeNormal, "rdoSmtpPortTypeNormal");
			this.rdoSmtpPortTypeNormal.BoolValue = false;
			this.rdoSmtpPortTypeNormal.Name = "rdoSmtpPortTypeNormal";
			this.rdoSmtpPortTypeNormal.UseVisualStyleBackColor = true;
			this.rdoSmtpPortTypeNormal.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtMailAddress
			// 
			resources.ApplyResources(this.txtMailAddress, "txtMailAddress");
			this.txtMailAddress.IsRequired = false;
			this.txtMailAddress.ItemName = null;
			this.txtMailAddress.Name = "txtMailAddress";
			this.txtMailAddress.StringValue = "";
			this.txtMailAddress.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// txtSmtpServerName
			// 
			resources.ApplyResources(this.txtSmtpServerName, "txtSmtpServerName");
			this.txtSmtpServerName.IsRequired = false;
			this.txtSmtpServerName.ItemName = null;
			this.txtSmtpServerName.Name = "txtSmtpServerName";
			this.txtSmtpServerName.StringValue = "";
			this.txtSmtpServerName.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblMailAccount
			// 
			resources.ApplyResources(this.lblMailAccount, "lblMailAccount");
			this.lblMailAccount.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblMailAccount.Name = "lblMailAccount";
			// 
			// lblMailAddress
			// 
			resources.ApplyResources(this.lblMailAddress, "lblMailAddress");
			this.lblMailAddress.Name = "lblMailAddress";
			// 
			// lblSmtpServerName
			// 
			resources.ApplyResources(this.lblSmtpServerName, "lblSmtpServerName");
			this.lblSmtpServerName.Name = "lblSmtpServerName";
			// 
			// ValidateWorker
			// 
			this.ValidateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ValidateWorker_DoWork);
			this.ValidateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ValidateWorker_RunWorkerCompleted);
			// 
			// grpOption
			// 
			resources.ApplyResources(this.grpOption, "grpOption");
			this.grpOption.Controls.Add(this.lblResendBufferTitle);
			this.grpOption.Controls.Add(this.txtResendCapacityUnit);
			this.grpOption.Controls.Add(this.txtResendCapacity);
			this.grpOption.Controls.Add(this.txtResendBuffer);
			this.grpOption.Controls.Add(this.lblResendBufferUnit);
			this.grpOption.Controls.Add(this.lblResendBuffer);
			this.grpOption.Controls.Add(this.lblResend);
			this.grpOption.Controls.Add(this.chkResend);
			this.grpOption.Name = "grpOption";
			this.grpOption.TabStop = false;
			// 
			// lblResendBufferTitle
			// 
			resources.ApplyResources(this.lblResendBufferTitle, "lblResendBufferTitle");
			this.lblResendBufferTitle.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblResendBufferTitle.Name = "lblResendBufferTitle";
			// 
			// txtResendCapacityUnit
			// 
			resources.ApplyResources(this.txtResendCapacityUnit, "txtResendCapacityUnit");
			this.txtResendCapacityUnit.Name = "txtResendCapacityUnit";
			// 
			// txtResendCapacity
			// 
			resources.ApplyResources(this.txtResendCapacity, "txtResendCapacity");
			this.txtResendCapacity.IsRequired = false;
			this.txtResendCapacity.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtResendCapacity.Name = "txtResendCapacity";
			this.txtResendCapacity.ReadOnly = true;
			this.txtResendCapacity.StringValue = "";
			this.txtResendCapacity.TabStop = false;
			// 
			// txtResendBuffer
			// 
			resources.ApplyResources(this.txtResendBuffer, "txtResendBuffer");
			this.txtResendBuffer.IntValue = 0;
			this.txtResendBuffer.IsRequired = true;
			this.txtResendBuffer.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtResendBuffer.Max = 99999;
			this.txtResendBuffer.Min = 100;
			this.txtResendBuffer.Name = "txtResendBuffer";
			this.txtResendBuffer.StringValue = "";
			this.txtResendBuffer.TextChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblResendBufferUnit
			// 
			resources.ApplyResources(this.lblResendBufferUnit, "lblResendBufferUnit");
			this.lblResendBufferUnit.Name = "lblResendBufferUnit";
			// 
			// lblResendBuffer
			// 
			resources.ApplyResources(this.lblResendBuffer, "lblResendBuffer");
			this.lblResendBuffer.Name = "lblResendBuffer";
			// 
			// lblResend
			// 
			resources.ApplyResources(this.lblResend, "lblResend");
			this.lblResend.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblResend.Name = "lblResend";
			// 
			// chkResend
			// 
			resources.ApplyResources(this.chkResend, "chkResend");
			this.chkResend.BoolValue = false;
			this.chkResend.Name = "chkResend";
			this.chkResend.UseVisualStyleBackColor = true;
			this.chkResend.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// SystemMailControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grpOption);
			this.Controls.Add(this.lblSystemMail);
			this.Controls.Add(this.grpMailSetting);
			this.Controls.Add(this.grpMailAccount);
			resources.ApplyResources(this, "$this");
			this.Name = "SystemMailControl";
			this.grpMailSetting.ResumeLayout(false);
			this.grpMailSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdMailSetting)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.grpMailAccount.ResumeLayout(false);
			this.grpMailAccount.PerformLayout();
			this.grpSmtpPort.ResumeLayout(false);
			this.grpSmtpPort.PerformLayout();
			this.grpOption.ResumeLayout(false);
			this.grpOption.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region プライベート変数

		private System.Windows.Forms.Label lblSystemMail;
		private System.Windows.Forms.GroupBox grpMailSetting;
		private Component.CustomFlexGrid grdMailSetting;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Label lblMailSetting;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.GroupBox grpMailAccount;
		private System.Windows.Forms.Label lblMailAccount;
		private System.Windows.Forms.Label lblMailAddress;
		private System.Windows.Forms.Label lblSmtpServerName;
		private Component.CustomCharTextBox txtSmtpServerName;
		private Component.CustomCharTextBox txtMailAddress;
    	private System.Windows.Forms.GroupBox grpSmtpPort;
    	private Component.CustomRadioButton rdoSmtpPortTypeOther;
    	private Component.CustomIntegerTextBox txtSmtpPortOther;
    	private System.Windows.Forms.Label lblSmtpPortNormal;
    	private Component.CustomRadioButton rdoSmtpPortTypeSubmission;
    	private Component.CustomRadioButton rdoSmtpPortTypeNormal;
    	private System.Windows.Forms.Label lblSmtpPortSubmission;
    	private System.Windows.Forms.Label lblSmtpPortOtherRange;
    	private System.Windows.Forms.Button btnTest;
    	private System.ComponentModel.BackgroundWorker ValidateWorker;
    	private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    	private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
    	private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
    	private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    	private System.Windows.Forms.ToolStripMenuItem contextMenuClear;
    	private Component.CustomCharTextBox txtAuthentication;
    	private System.Windows.Forms.Button btnAuthentication;
		private System.Windows.Forms.GroupBox grpOption;
		private System.Windows.Forms.Label lblResendBufferTitle;
		private System.Windows.Forms.Label txtResendCapacityUnit;
		private Component.CustomCharTextBox txtResendCapacity;
		private Component.CustomIntegerTextBox txtResendBuffer;
		private System.Windows.Forms.Label lblResendBufferUnit;
		private System.Windows.Forms.Label lblResendBuffer;
		private System.Windows.Forms.Label lblResend;
		private Component.CustomCheckBox chkResend;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;

		#endregion
	}
}
