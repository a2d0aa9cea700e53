/*
 * Dialog for editing the system FTP settings: a fixed grid of FTP server entries backed by
 * DataManager's FtpDataArray, plus resend and completion options kept in FtpCommonData. Load opens
 * a DataManager change session. Every grid edit, paste, clear, move or row delete writes straight
 * into the shared array, and OK commits the session after required-field checks while Cancel rolls
 * it back. isGridLocked stops CellChanged while RedrawGrid rewrites cells from the array, and the
 * password column only ever shows mask characters. A connection test runs on a BackgroundWorker
 * behind a modal WaitForm, and its result comes back through the validateWorkerResult field once
 * the wait form closes.
 */
using C1.Win.C1FlexGrid;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	public class FtpSummaryForm : DialogForm
	{
		/// <summary>
		/// Snapshot of the connection settings and the single FtpData entry to test. btnTest_Click
		/// builds it on the UI thread and passes it to ValidateWorker_DoWork as the worker
		/// argument.
		/// </summary>
		public struct ValidateWorkerInstraction
		{
			public UnitConnectType unitConnectType;

			public IPAddress ipAdress;

			public bool bCertify;

			public string strUserName;

			public string strPassword;

			public FtpData ftpData;
		}

		/// <summary>
		/// Outcome that ValidateWorker_DoWork places in e.Result. btnTest_Click checks bError
		/// first, then bModelNameCheckError, then bVersionCheckError, and only after those reads
		/// retCode.
		/// </summary>
		public struct ValidateWorkerResult
		{
			public bool bError;

			/// <summary>
			/// Set only together with bError. Its ErrorCode decides between the re-authentication
			/// prompt and the message from UmceErrorCode2ErrorMessage.
			/// </summary>
			public UnitManageClientException unitManageClientException;

			/// <summary>
			/// True when the unit reports a version above 1.
			/// </summary>
			public bool bVersionCheckError;

			/// <summary>
			/// Result code of the FTP test: 0 is shown as success and anything else as failure.
			/// Every error path leaves it at 0.
			/// </summary>
			public ushort retCode;

			/// <summary>
			/// Stays true unless the credential-less version probe failed with INVALID_USER, so
			/// true means the unit answered without credentials. When BCertify is set,
			/// btnTest_Click then clears the stored credentials.
			/// </summary>
			public bool bUnnecessaryAuthentication;

			/// <summary>
			/// True when CtrlUtil.CheckModelName reported an error. The worker stops before the
			/// version check and the FTP test.
			/// </summary>
			public bool bModelNameCheckError;
		}

		/// <summary>
		/// Passed as the class code to every CtrlError, result message box and DataManagerErrorCode
		/// raised by this form.
		/// </summary>
		private const ushort CLASS_CODE = 771;

		private IContainer components;

		private Button btnCancel;

		private Button btnOk;

		private Label lblSystemFtpTitle;

		private Label lblSystemFtp;

		private BackgroundWorker ValidateWorker;

		private ContextMenuStrip contextMenuStrip;

		private ToolStripMenuItem contextMenuCopySetting;

		private ToolStripMenuItem contextMenuPasteSetting;

		private ToolStripSeparator toolStripSeparator;

		private ToolStripMenuItem contextMenuClear;

		private GroupBox grpOption;

		private CustomCheckBox chkComplete;

		private CustomCheckBox chkResend;

		private Label lblComplete;

		private Label lblResend;

		private Label lblResendBuffer;

		private CustomIntegerTextBox txtResendBuffer;

		private Label lblResendBufferUnit;

		private Label lblResendBufferTitle;

		private Label txtResendCapacityUnit;

		private CustomCharTextBox txtResendCapacity;

		private GroupBox grpFtpList;

		private Button btnDown;

		private Button btnUp;

		private Button btnTest;

		private Button btnDelete;

		private Button btnEdit;

		private CustomFlexGrid grdFtpSetting;

		private ToolStripMenuItem contextMenuDelete;

		/// <summary>
		/// Raised while RedrawGrid or DeleteRowData writes cells, so grdFtpSetting_CellChanged
		/// ignores those programmatic changes instead of writing them back into FtpDataArray.
		/// </summary>
		private bool isGridLocked;

		/// <summary>
		/// Set by any edit, move, paste or delete. When it is true, Cancel asks for confirmation
		/// before rolling back. Load resets it because filling the option controls fires
		/// DataChanged.
		/// </summary>
		private bool isChanged;

		/// <summary>
		/// Cell of the first missing required value found by CheckRequired or
		/// CheckRequiredSelectLine. The cursor moves there before the message appears. These fields
		/// are only written when an error is found.
		/// </summary>
		private int iFirstErrorCol;

		private int iFirstErrorRow;

		/// <summary>
		/// Stays false during Load, so DataChanged does not show the resend message while stored
		/// values are being applied.
		/// </summary>
		private bool isLoaded = false;

		/// <summary>
		/// Written by ValidateWorker_RunWorkerCompleted and read by btnTest_Click after
		/// waitForm.ShowDialog returns. It carries the worker's result across the modal wait.
		/// </summary>
		private ValidateWorkerResult validateWorkerResult;

		/// <summary>
		/// Created once and reused for every test. Close on a modal dialog hides it without
		/// disposing it, so FormClosed disposes it.
		/// </summary>
		private WaitForm waitForm;

		/// <summary>
		/// Attaches a length-limited editor to each data column: 1 server, 2 user, 3 password, 4
		/// directory, 5 mode. PasteSetting applies the same limits of 64, 32, 16 and 64 when text
		/// arrives by paste instead of typing.
		/// </summary>
		public FtpSummaryForm()
		{
			InitializeComponent();

			// グリッドのアイテム名設定
			grdFtpSetting.ItemName = Resources.FtpSummaryFormGrdFtpSettingItemName;

			// 再送バッファ数のアイテム名設定
			txtResendBuffer.ItemName = Resources.FtpSummaryFormTxtResendBufferItemName;
			
			// FTPサーバ名用エディタの作成
			CustomTextBox ftpServerNameTextBox = new CustomCharTextBox();
			ftpServerNameTextBox.MaxLength = 64;
			grdFtpSetting.Cols[1].Editor = ftpServerNameTextBox;

			// ログインユーザー名用エディタの作成
			CustomTextBox loginNserNameTextBox = new CustomUserNameTextBox();
			loginNserNameTextBox.MaxLength = 32;
			grdFtpSetting.Cols[2].Editor = loginNserNameTextBox;
			
			// パスワード用エディタの作成
			CustomTextBox loginPasswordTextBox = new CustomPasswordTextBox();
			loginPasswordTextBox.MaxLength = 16;
			grdFtpSetting.Cols[3].Editor = loginPasswordTextBox;
			
			// ディレクトリー用エディタの作成
			CustomTextBox directryTextBox = new CustomDirectoryTextBox();
			directryTextBox.MaxLength = 64;
			grdFtpSetting.Cols[4].Editor = directryTextBox;
			
			// FTPモードコンボボックスのアイテム作成
			SortedList<sbyte, string> sortedList = new SortedList<sbyte, string>();
			sortedList.Add((sbyte)FtpModeType.None, Resources.FtpModeTypeNoneText);
			sortedList.Add((sbyte)FtpModeType.Port, Resources.FtpModeTypePortText);
			sortedList.Add((sbyte)FtpModeType.Passive, Resources.FtpModeTypePassiveText);

			// FTPモード用コンボボックス作成
			grdFtpSetting.Cols[5].DataType = typeof(sbyte);
			// With the sbyte data type and this map, mode cells store the sbyte key of FtpModeType
			// but display its text. GetSelectedCellText and PasteSetting translate between key and
			// text using the same three entries.
			grdFtpSetting.Cols[5].DataMap = sortedList;

			// 待機画面
			waitForm = new WaitForm();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Besides placement, it sets the resend buffer range to 100–99999
		/// (required) and makes the capacity box read-only. It gives the grid 17 rows with no
		/// scrollbars and routes text, check and grid ChangeEdit events to DataChanged. It must run
		/// before the constructor touches grid columns.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.FtpSummaryForm));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblSystemFtpTitle = new System.Windows.Forms.Label();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuClear = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.lblSystemFtp = new System.Windows.Forms.Label();
			this.ValidateWorker = new System.ComponentModel.BackgroundWorker();
			this.grpOption = new System.Windows.Forms.GroupBox();
			this.lblResendBufferTitle = new System.Windows.Forms.Label();
			this.txtResendCapacityUnit = new System.Windows.Forms.Label();
			this.txtResendCapacity = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
			this.txtResendBuffer = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
			this.lblResendBufferUnit = new System.Windows.Forms.Label();
			this.lblResendBuffer = new System.Windows.Forms.Label();
			this.lblComplete = new System.Windows.Forms.Label();
			this.lblResend = new System.Windows.Forms.Label();
			this.chkComplete = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.chkResend = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
			this.grpFtpList = new System.Windows.Forms.GroupBox();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnTest = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.grdFtpSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.contextMenuStrip.SuspendLayout();
			this.grpOption.SuspendLayout();
			this.grpFtpList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdFtpSetting)).BeginInit();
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
			// lblSystemFtpTitle
			// 
			resources.ApplyResources(this.lblSystemFtpTitle, "lblSystemFtpTitle");
			this.lblSystemFtpTitle.Name = "lblSystemFtpTitle";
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
			this.contextMenuCopySetting.Name = "contextMenuCopySetting";
			resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
			this.contextMenuCopySetting.Click += new System.EventHandler(this.contextMenuCopySetting_Click);
			// 
			// contextMenuPasteSetting
			// 
			this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
			resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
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
			// lblSystemFtp
			// 
			resources.ApplyResources(this.lblSystemFtp, "lblSystemFtp");
			this.lblSystemFtp.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSystemFtp.Name = "lblSystemFtp";
			// 
			// ValidateWorker
			// 
			this.ValidateWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ValidateWorker_DoWork);
			this.ValidateWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ValidateWorker_RunWorkerCompleted);
			// 
			// grpOption
			// 
			this.grpOption.Controls.Add(this.lblResendBufferTitle);
			this.grpOption.Controls.Add(this.txtResendCapacityUnit);
			this.grpOption.Controls.Add(this.txtResendCapacity);
			this.grpOption.Controls.Add(this.txtResendBuffer);
			this.grpOption.Controls.Add(this.lblResendBufferUnit);
			this.grpOption.Controls.Add(this.lblResendBuffer);
			this.grpOption.Controls.Add(this.lblComplete);
			this.grpOption.Controls.Add(this.lblResend);
			this.grpOption.Controls.Add(this.chkComplete);
			this.grpOption.Controls.Add(this.chkResend);
			resources.ApplyResources(this.grpOption, "grpOption");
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
			this.txtResendCapacity.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.txtResendCapacity.Name = "txtResendCapacity";
			this.txtResendCapacity.ReadOnly = true;
			this.txtResendCapacity.StringValue = "";
			this.txtResendCapacity.TabStop = false;
			// 
			// txtResendBuffer
			// 
			resources.ApplyResources(this.txtResendBuffer, "txtResendBuffer");
			this.txtResendBuffer.IntValue = ((int)(0));
			this.txtResendBuffer.IsRequired = true;
			this.txtResendBuffer.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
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
			// lblComplete
			// 
			resources.ApplyResources(this.lblComplete, "lblComplete");
			this.lblComplete.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblComplete.Name = "lblComplete";
			// 
			// lblResend
			// 
			resources.ApplyResources(this.lblResend, "lblResend");
			this.lblResend.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblResend.Name = "lblResend";
			// 
			// chkComplete
			// 
			resources.ApplyResources(this.chkComplete, "chkComplete");
			this.chkComplete.BoolValue = false;
			this.chkComplete.Name = "chkComplete";
			this.chkComplete.UseVisualStyleBackColor = true;
			this.chkComplete.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// chkResend
			// 
			resources.ApplyResources(this.chkResend, "chkResend");
			this.chkResend.BoolValue = false;
			this.chkResend.Name = "chkResend";
			this.chkResend.UseVisualStyleBackColor = true;
			this.chkResend.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// grpFtpList
			// 
			this.grpFtpList.Controls.Add(this.btnDown);
			this.grpFtpList.Controls.Add(this.btnUp);
			this.grpFtpList.Controls.Add(this.btnTest);
			this.grpFtpList.Controls.Add(this.btnDelete);
			this.grpFtpList.Controls.Add(this.btnEdit);
			this.grpFtpList.Controls.Add(this.grdFtpSetting);
			resources.ApplyResources(this.grpFtpList, "grpFtpList");
			this.grpFtpList.Name = "grpFtpList";
			this.grpFtpList.TabStop = false;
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
			// btnTest
			// 
			resources.ApplyResources(this.btnTest, "btnTest");
			this.btnTest.Name = "btnTest";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// grdFtpSetting
			// 
			this.grdFtpSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdFtpSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdFtpSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdFtpSetting, "grdFtpSetting");
			this.grdFtpSetting.ContextMenuStrip = this.contextMenuStrip;
			this.grdFtpSetting.ExtendLastCol = true;
			this.grdFtpSetting.ItemName = null;
			this.grdFtpSetting.Name = "grdFtpSetting";
			this.grdFtpSetting.Rows.Count = 17;
			this.grdFtpSetting.Rows.DefaultSize = 16;
			this.grdFtpSetting.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.grdFtpSetting.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFtpSetting.SelectedCols")));
			this.grdFtpSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFtpSetting.SelectedRows")));
			this.grdFtpSetting.StyleInfo = resources.GetString("grdFtpSetting.StyleInfo");
			this.grdFtpSetting.ChangeEdit += new System.EventHandler(this.DataChanged);
			this.grdFtpSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdFtpSetting_KeyDown);
			this.grdFtpSetting.SelChange += new System.EventHandler(this.grdFtpSetting_SelChange);
			this.grdFtpSetting.Leave += new System.EventHandler(this.grdFtpSetting_LeaveCell);
			this.grdFtpSetting.LeaveCell += new System.EventHandler(this.grdFtpSetting_LeaveCell);
			this.grdFtpSetting.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdFtpSetting_CellChanged);
			// 
			// FtpSummaryForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.grpFtpList);
			this.Controls.Add(this.grpOption);
			this.Controls.Add(this.lblSystemFtp);
			this.Controls.Add(this.lblSystemFtpTitle);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FtpSummaryForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FtpSummaryForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FtpSummaryForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FtpSummaryForm_FormClosing);
			this.contextMenuStrip.ResumeLayout(false);
			this.grpOption.ResumeLayout(false);
			this.grpOption.PerformLayout();
			this.grpFtpList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdFtpSetting)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void FtpSummaryForm_Load(object sender, EventArgs e)
		{
			DataManager dataManager = DataManager.GetInstance();
			// StartChange opens the session that Commit or Rollback in FormClosing later ends, so
			// edits made in this dialog go straight into the shared setting data.
			dataManager.StartChange();

			FtpCommonData ftpCommonData = dataManager.SettingData.SystemSettingData.FtpCommonData;
			chkResend.BoolValue = ftpCommonData.BResend;
			txtResendBuffer.IntValue = ftpCommonData.IResendBuffer;
			chkComplete.BoolValue = ftpCommonData.BComplete;

			// グリッドの表示
			RedrawGrid();

			// A null sender makes RedrawControls refresh everything: whether the buffer box is
			// enabled, and the capacity text.
			RedrawControls(null);

			// 変更フラグを落とす
			isChanged = false;
			// Only from here on does DataChanged show the resend information message.
			isLoaded = true;
		}

		/// <summary>
		/// OK saves and Cancel discards; any other DialogResult closes without touching the data.
		/// On OK the close is refused while a cell editor is open, while required fields are
		/// missing, or when Commit throws.
		/// </summary>
		private void FtpSummaryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (((Form)sender).DialogResult == DialogResult.OK)
			{
				if (grdFtpSetting.Editor != null)
				{
					// Focusing the grid ends the open editor so its value passes through
					// CellChanged. The close is cancelled so the user confirms again with that
					// value stored.
					grdFtpSetting.Focus();
					e.Cancel = true;
					return;
				}
				DataManager dataManager = DataManager.GetInstance();
				// The required-field check runs before the options are copied, so a failed check
				// leaves the stored FtpCommonData unchanged.
				if (!CheckRequired())
				{
					e.Cancel = true;
					return;
				}


				// 変更を保存
				FtpCommonData ftpCommonData = new FtpCommonData();
				ftpCommonData.BResend = chkResend.BoolValue;
				ftpCommonData.IResendBuffer = txtResendBuffer.IntValue;
				ftpCommonData.BComplete = chkComplete.BoolValue;
				// A new FtpCommonData object replaces the stored one rather than changing it field
				// by field.
				dataManager.SettingData.SystemSettingData.FtpCommonData = ftpCommonData;

				// ダイアログ情報のる整合チェック
				if (!CheckConsistency())
				{
					e.Cancel = true;
					return;
				}

				try
				{
					// 確定します(ただしこの時点では不整合となる可能性がある)
					dataManager.Commit();
				}
				catch (AppException ex)
				{
					// メッセージ表示に失敗したらダイアログは閉じない
					ex.ShowMessageBox(FtpSummaryForm.CLASS_CODE, 0);
					// Keeping the dialog open after a failed Commit leaves the edited values on
					// screen.
					e.Cancel = true;
				}

				return;
			}
			else if (((Form)sender).DialogResult == DialogResult.Cancel)
			{
				if (isChanged)
				{
					// Confirmation is asked only when something changed. Any answer other than OK
					// keeps the dialog open.
					if (new CtrlError(GuiIconIdType.Question, FtpSummaryForm.CLASS_CODE, 0, Resources.DialogCancelConfirmMessage).ShowMessageBox() != DialogResult.OK)
					{
						e.Cancel = true;
						return;
					}
				}

				DataManager dataManager = DataManager.GetInstance();
				// Rollback discards everything changed since StartChange in Load, including grid
				// edits already written into FtpDataArray.
				dataManager.Rollback();

				return;
			}
		}

		/// <summary>
		/// Checks every configured (non-null) entry for all five fields, reading the grid cells
		/// rather than the FtpData, and reports every gap in one message. Unconfigured rows are
		/// skipped. For entry index 2 the item name becomes ItemName[03:column], the index plus one
		/// padded to two digits. Returns false after moving the cursor to the first gap. With the
		/// grid disabled nothing is checked and it returns true.
		/// </summary>
		private bool CheckRequired()
		{
			// エラーを格納するリストを用意
			List<AppError> unitErrorList = new List<AppError>();
			if (grdFtpSetting.Enabled)
			{
				DataManager dataManager = DataManager.GetInstance();

				FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
				bool isFirstCellError = true;
				for (int i = 0; i < ftpDataArray.Length; i++)
				{
					// Entry i sits i rows below the fixed header rows, the same mapping RedrawGrid
					// uses.
					int row = i + grdFtpSetting.Rows.Fixed;
					
					if (ftpDataArray[i] != null)
					{						
						// FTPサーバ名
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 1]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, i + 1, Resources.FtpSettingGridColFtpServerNameText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridFtpServerNameFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 1;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// ログインユーザー名
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 2]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, i + 1, Resources.FtpSettingGridColLoginUserNameText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridLoginUserNameFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 2;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// パスワード
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 3]))
						{
							// The password cell holds one mask character per password character,
							// so it is empty exactly when the stored password is empty.
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, i + 1, Resources.FtpSettingGridColLoginPasswordText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridLoginPasswordFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 3;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// ディレクトリー
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 4]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, i + 1, Resources.FtpSettingGridColDirectryText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridDirectryFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 4;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// FTPモード
						if (grdFtpSetting[row, 5] == null ||
							(FtpModeType)grdFtpSetting[row, 5] == FtpModeType.None)
						{
							// The mode counts as missing when the cell is empty or holds None.
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, i + 1, Resources.FtpSettingGridColFtpModeTypeText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridFtpModeTypeFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 5;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
					}
				}
			}
			// 必須項目チェック結果
			AppCheckResult result = new AppCheckResult(unitErrorList);
			// The cursor moves to the first missing cell before the message box, so the user lands
			// where input is needed.
			if (result.IsError)
			{
				grdFtpSetting.Focus();
				grdFtpSetting.Col = iFirstErrorCol;
				grdFtpSetting.Row = iFirstErrorRow;

				// メッセージ表示
				result.ShowMessageBox(FtpSummaryForm.CLASS_CODE, 0);

				return false;
			}

			return true;
		}

		private bool CheckConsistency()
		{
			return true;
		}
		
		/// <summary>
		/// Shared handler for the option controls' change events and the grid's ChangeEdit. Ticking
		/// resend shows an information message, but only after Load has finished. Every call
		/// refreshes dependent controls and marks the dialog changed, including calls raised while
		/// Load applies stored values.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			// 初期化直後は何もしない
			if (isLoaded)
			{
				if (sender == chkResend && chkResend.Checked)
				{
					// 再送「あり」 選択時にメッセージ表示
					CtrlError unitError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, Resources.FtpResendCheckedMessage);
					unitError.ShowMessageBox();
				}
			}

			RedrawControls(sender);
			
			// 変更フラグ
			isChanged = true;
		}

		/// <summary>
		/// Refreshes whatever depends on the sender by recursing along the chain chkResend →
		/// txtResendBuffer → capacity text. With null it walks the whole chain, and
		/// RedrawLabels(null) refreshes the capacity text as well. Other senders, such as the grid,
		/// change nothing here.
		/// </summary>
		private void RedrawControls(object sender)
		{
			// 初期化直後
			if (sender == null)
			{
				RedrawControls(chkResend);
				RedrawLabels(null);
			}

			// 再送
			if (sender == chkResend)
			{
				// The buffer count can be edited only while resend is on.
				if (chkResend.Checked)
				{
					txtResendBuffer.Enabled = true;
				}
				else
				{
					txtResendBuffer.Enabled = false;
				}
				RedrawControls(txtResendBuffer);						
			}
			// 再送バッファ数
			if (sender == txtResendBuffer)
			{
				RedrawLabels(txtResendCapacity);
			}
		}

		// グリッドの表示
		private void RedrawGrid()
		{
			// Rewrites every row from FtpDataArray, which also undoes cell edits that were
			// rejected. The lock keeps these SetValue calls from reaching CellChanged and being
			// written back.
			isGridLocked = true;

			// UMC設定情報
			DataManager dataManager = DataManager.GetInstance();
			FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;

			for (int i = 0; i < ftpDataArray.Length; i++)
			{
				int row = i + grdFtpSetting.Rows.Fixed;

				// row No.
				if (ftpDataArray[i] == null)
				{
					// 未設定の場合
					string rowNo = string.Format(Resources.FtpDataNoFormat, i + 1);
					// Unconfigured entries show only their number, blank text and a mode value of
					// 0.
					grdFtpSetting.SetValue(row, 0, rowNo);
					grdFtpSetting.SetValue(row, 1, "");
					grdFtpSetting.SetValue(row, 2, "");
					grdFtpSetting.SetValue(row, 3, "");
					grdFtpSetting.SetValue(row, 4, "");
					grdFtpSetting.SetValue(row, 5, 0);
				}
				else
				{
					// パスワード文字数を取得
					StringBuilder passwordStr = new StringBuilder();					
					// The real password never reaches the grid: a 5-character password becomes 5
					// PasswordChar characters.
					for (int j = 0; j < ftpDataArray[i].StrLoginPassword.Length; j++)
					{
						passwordStr.Append(Resources.PasswordChar);
					}

					// 設定済みの場合
					string rowNo = string.Format(Resources.FtpDataNoFormat, i + 1);
					grdFtpSetting.SetValue(row, 0, rowNo);
					grdFtpSetting.SetValue(row, 1, ftpDataArray[i].StrFtpServerName);
					grdFtpSetting.SetValue(row, 2, ftpDataArray[i].StrLoginUserName);
					grdFtpSetting.SetValue(row, 3, passwordStr.ToString());
					grdFtpSetting.SetValue(row, 4, ftpDataArray[i].StrDirectry);
					// The mode is written as its sbyte key to match the column's DataType and
					// DataMap.
					grdFtpSetting.SetValue(row, 5, (sbyte)ftpDataArray[i].FtpModeType);
				}
			}
			
			// ボタンの描画
			RedrawButtons();

			isGridLocked = false;
		}

		// ボタン類の描画
		private void RedrawButtons()
		{
			// UMC設定情報
			DataManager dataManager = DataManager.GetInstance();
			// Enables buttons from the current selection. Edit and Test need exactly one selected
			// row that maps to an entry. Delete, Up and Down need every selected row to map to an
			// entry; Up also needs none at index 0, and Down needs none at the last index.
			FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;

			// index comes from the top selected row, which is the row Edit and Test act on.
			int index = grdFtpSetting.SelectedTopRow - grdFtpSetting.Rows.Fixed;
			List<int> selectedRows = grdFtpSetting.SelectedRows;

			btnEdit.Enabled = selectedRows.Count == 1 && (index >= 0 && index < ftpDataArray.Length);
			btnDelete.Enabled = selectedRows.Count > 0;
			btnTest.Enabled = selectedRows.Count == 1 && (index >= 0 && index < ftpDataArray.Length);
			btnUp.Enabled = selectedRows.Count > 0;
			btnDown.Enabled = selectedRows.Count > 0;

			for (int i = 0; i < selectedRows.Count; i++)
			{
				index = selectedRows[i] - grdFtpSetting.Rows.Fixed;

				if (index < 0 || index >= ftpDataArray.Length)
				{
					btnDelete.Enabled = false;
				}
				// With 16 entries, selecting indices 0 and 5 disables Up, since index 0 cannot
				// move higher, but leaves Down enabled. Selecting index 15 disables Down.
				if (index < 1 || index >= ftpDataArray.Length)
				{
					btnUp.Enabled = false;
				}
				if (index < 0 || index >= ftpDataArray.Length - 1)
				{
					btnDown.Enabled = false;
				}
			}
		}

		// 編集ボタン
		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Drops the application's copy information, then opens FtpForm on the entry at the top
			// selected row. FtpForm receives only the index; after OK the grid is rebuilt from
			// DataManager's data.
			AppManager appManager = AppManager.GetInstance();
			appManager.CopyDataInfo = null;
			appManager.RedrawToolBar();

			DataManager dataManager = DataManager.GetInstance();

			int index = grdFtpSetting.SelectedTopRow - grdFtpSetting.Rows.Fixed;
			using (FtpForm form = new FtpForm())
			{
				form.FtpIndex = index;
				if (form.ShowDialog() == DialogResult.OK)
				{
					isChanged = true;
					RedrawGrid();
				}
			}
		}

		// 削除ボタン
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// The Delete button removes whole entries. The Delete key and the Clear menu instead
			// blank the selected cells through DeleteData.
			DeleteRowData();
		}

		private void grdFtpSetting_LeaveCell(object sender, EventArgs e)
		{
		}

		// 選択セルが変わったら
		private void grdFtpSetting_SelChange(object sender, EventArgs e)
		{
			// Buttons are refreshed on every selection change.
			RedrawButtons();
		}

		// 指定セルの必須入力チェック
		private bool CheckRequiredSelectLine()
		{
			// エラーを格納するリストを用意
			List<AppError> unitErrorList = new List<AppError>();
			// Runs the same five required-field checks as CheckRequired, but only for the entry
			// under the selection's first row. An unconfigured entry gets its own information
			// message and false. The row maps to an index as row minus 1 and back through
			// Rows.Fixed.
			if (grdFtpSetting.Enabled)
			{
				DataManager dataManager = DataManager.GetInstance();

				FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
				bool isFirstCellError = true;

				int row;

				// 選択セル
				CellRange cellRange;
				cellRange = grdFtpSetting.Selection;
				// Only r1 is used; btnTest_Click has already rejected multi-row selections.
				row = cellRange.r1;

				// 選択行からFTP設定の配列位置を取得
				int lineNoPos = row - 1;
				int arrayListIndex = lineNoPos;
				{
					row = lineNoPos + grdFtpSetting.Rows.Fixed;
					if (ftpDataArray[arrayListIndex] == null)
					{
						// 指定セルの行に定義が存在しません
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, Resources.FtpSettingCellSettingNoneMessage);
						ctrlError.ShowMessageBox();
						return false;
					}
					else
					{
						// FTPサーバ名
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 1]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, arrayListIndex + 1, Resources.FtpSettingGridColFtpServerNameText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridFtpServerNameFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 1;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// ログインユーザー名
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 2]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, arrayListIndex + 1, Resources.FtpSettingGridColLoginUserNameText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridLoginUserNameFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 2;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// パスワード
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 3]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, arrayListIndex + 1, Resources.FtpSettingGridColLoginPasswordText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridLoginPasswordFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 3;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// ディレクトリー
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 4]))
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, arrayListIndex + 1, Resources.FtpSettingGridColDirectryText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridDirectryFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 4;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
						// FTPモード
						if (grdFtpSetting[row, 5] == null ||
							(FtpModeType)grdFtpSetting[row, 5] == FtpModeType.None)
						{
							string itemName = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, arrayListIndex + 1, Resources.FtpSettingGridColFtpModeTypeText);
							string errorItemName = string.Format(Resources.DataRequiredErrorFtpSettingGridFtpModeTypeFormat, itemName);
							CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, errorItemName);
							unitErrorList.Add(unitError);

							if (isFirstCellError)
							{
								iFirstErrorCol = 5;
								iFirstErrorRow = row;
								isFirstCellError = false;
							}
						}
					}
				}
			}
			// 必須項目チェック結果
			AppCheckResult result = new AppCheckResult(unitErrorList);
			if (result.IsError)
			{
				grdFtpSetting.Focus();
				grdFtpSetting.Col = iFirstErrorCol;
				grdFtpSetting.Row = iFirstErrorRow;

				// メッセージ表示
				result.ShowMessageBox(FtpSummaryForm.CLASS_CODE, 0);

				return false;
			}

			return true;
		}

		// 上へボタン
		private void btnUp_Click(object sender, EventArgs e)
		{
			// 選択行を取得
			List<int> selectedRows = grdFtpSetting.SelectedRows;

			// 選択行分の処理を実行
			for (int i = 0; i < selectedRows.Count; i++)
			{
				// Swaps each selected entry with the one above it and passes each swap to
				// ReplaceFtpDataIndex as a two-way index map. Walking upward in ascending order
				// moves adjacent rows as a block: with 3 then 4 selected, 3 swaps with 2 and then
				// 4 swaps with 3, so they end at 2 and 3 in the same order.
				int selRow = selectedRows[i] - grdFtpSetting.Rows.Fixed;
				
				DataManager dataManager = DataManager.GetInstance();
				FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
				
				// FTPデータ
				AppUtil.Swap<FtpData>(ref ftpDataArray[selRow], ref ftpDataArray[selRow - 1]);

				// FTPデータの入れ替え
				DataManager.ReplaceFtpDataIndex(new Dictionary<int, int>()
				{
					{selRow, selRow - 1},
					{selRow - 1, selRow},
				});

				// The selection moves with the data and is re-applied after the redraw.
				selectedRows[i] = selectedRows[i] - 1;
			}
			
			// コピー情報を破棄してツールバーを再描画
			AppManager appManager = AppManager.GetInstance();
			// Copy information is dropped after a reorder, as it is before Edit.
			appManager.CopyDataInfo = null;
			appManager.RedrawToolBar();

			// グリッドを再描画
			RedrawGrid();
			isChanged = true;

			// 選択状態を再現
			grdFtpSetting.SelectedRows = selectedRows;
			RedrawButtons();
		}

		// 下へボタン
		private void btnDown_Click(object sender, EventArgs e)
		{
			// 選択行を取得
			List<int> selectedRows = grdFtpSetting.SelectedRows;

			// 選択行分の処理を実行
			for (int i = selectedRows.Count - 1; i >= 0; i--)
			{
				// Works from the end of the list so adjacent rows move as a block. With 3 then 4
				// selected, 4 swaps with 5 first and then 3 swaps with 4, ending at 4 and 5.
				// Swapping 3 first would push it into 4 and move 4 back up.
				int selRow = selectedRows[i] - grdFtpSetting.Rows.Fixed;
				
				DataManager dataManager = DataManager.GetInstance();
				FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;

				// FTPデータの入れ替え
				AppUtil.Swap<FtpData>(ref ftpDataArray[selRow], ref ftpDataArray[selRow + 1]);

				// FTPデータの入れ替え
				DataManager.ReplaceFtpDataIndex(new Dictionary<int, int>()
				{
					{selRow, selRow + 1},
					{selRow + 1, selRow},
				});
				selectedRows[i] = selectedRows[i] + 1;
			}
			
			// コピー情報を破棄してツールバーを再描画
			AppManager appManager = AppManager.GetInstance();
			appManager.CopyDataInfo = null;
			appManager.RedrawToolBar();

			// グリッドを再描画
			RedrawGrid();
			isChanged = true;

			// 選択状態を再現
			grdFtpSetting.SelectedRows = selectedRows;
			RedrawButtons();
		}

		// 疎通確認ボタン
		private void btnTest_Click(object sender, EventArgs e)
		{
			// 選択行を取得
			List<int> selectedRows = grdFtpSetting.SelectedRows;
			// 選択行が無くならないように、選択行をもう一度設定します(ビジー対応のため)
			grdFtpSetting.SelectedRows = selectedRows;
			
			// Guards run in order: nothing selected, more than one row, a row outside 1–16, then
			// the required fields of that entry. Only after all of these does the test loop start.
			CellRange cellRange = grdFtpSetting.Selection;
			if (cellRange.r1 < 0)
			{
				// 選択セルが未選択の場合のエラー
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, Resources.FtpSettingCellNoSelectMessage);
				ctrlError.ShowMessageBox();

				return;
			}
			// r2 − r1 is non-zero when the selection spans more than one row.
			if ((cellRange.r2 - cellRange.r1) != 0)
			{
				// 複数選択セルが選択された場合のエラー
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, Resources.FtpSettingCellMultiSelectMessage);
				ctrlError.ShowMessageBox();

				return;
			}

			// 選択セルが想定外の場合のエラー
			if ((cellRange.r1 < 1) || (16 < cellRange.r2))
			{
				// Rows outside 1–16 are recorded as an AssertInfo in DataManager, and the test
				// ends without a message.
				AssertInfo assertInfo = new AssertInfo("FtpSummaryForm",
					"btnTest_Click", "SelectCellCheck", "Selected cell error");
				DataManager.GetInstance().AddAssertInfo(assertInfo);

				return;
			}

			// トラブルシュート表示用に、真値で保持した行番号を使用
			int row = cellRange.r1;
                        // lineNoPos is the array index; row itself is kept for the result message.
                        int lineNoPos = row - 1;

			// 得たリスト位置を用いて、データの存在チェックを行う
			int listPos = lineNoPos;

			// 必須入力チェック
			if (!CheckRequiredSelectLine())
			{
				return;
			}
			
			DataManager dataManger = DataManager.GetInstance();
			// bDoAuth is true only on the first pass. After the user asks to re-enter credentials
			// it becomes false, which opens the connection settings form on the next pass even
			// when a connection is already configured.
			bool bDoAuth = true; // 認証をするフラグ（初回のみtrue、2回目以降は再度データ入力画面の表示を行うのでfalse）
			// Each pass runs one test. The loop ends with break after a result or when the user
			// declines, or with return after other errors. continue is used only after an
			// authentication error the user wants to retry.
			while (true)
			{
				// 通信未開の場合のみ
				if (!dataManger.AttachedData.ConnectSettingData.BEnabled || !bDoAuth)
				{
					// 通信設定画面を開く
					using (ConnectSettingForm connectSettingForm = new ConnectSettingForm())
					{
						// Cancelling the connection settings form ends the test silently.
						if (connectSettingForm.ShowDialog() != DialogResult.OK) break;
					}
				}

				ConnectSettingData tempConnectSetting = dataManger.AttachedData.ConnectSettingData;

				// バッファ
				ValidateWorkerInstraction validateWorkerInstraction = new ValidateWorkerInstraction();
				validateWorkerInstraction.unitConnectType = tempConnectSetting.UnitConnectType;
				validateWorkerInstraction.ipAdress = tempConnectSetting.IpAddress;
				validateWorkerInstraction.bCertify = tempConnectSetting.BCertify;
				validateWorkerInstraction.strUserName = tempConnectSetting.StrUserName;
				validateWorkerInstraction.strPassword = tempConnectSetting.StrPassword;
				// The worker receives the stored FtpData, not the grid text, so it tests what
				// CellChanged or PasteSetting last stored.
				validateWorkerInstraction.ftpData = dataManger.SettingData.SystemSettingData.FtpDataArray[listPos];

				// RunWorkerAsync comes before the modal ShowDialog. The completion handler runs on
				// the UI thread inside the dialog's message loop and closes the wait form, which
				// lets ShowDialog return with validateWorkerResult filled in.
				ValidateWorker.RunWorkerAsync(validateWorkerInstraction);
				waitForm.lblStatus.Text = Resources.NowFiltTransferTestPleaseWaitFTPSettingMessage;
				waitForm.ShowDialog(this);
				// バッググラウンド処理終了後、非同期で通信結果・判定結果を受取る
				if (validateWorkerResult.bError)
				{
					// INVALID_USER or INVALID_PASSWORD lets the user reopen the connection
					// settings. Any other failure shows the mapped message and ends the test.
					UnitManageClientException e1 = validateWorkerResult.unitManageClientException;
					if (e1.ErrorCode == UnitManageClientError.INVALID_USER
						|| e1.ErrorCode == UnitManageClientError.INVALID_PASSWORD)
					{
						// 認証エラーをディアログで警告するとともに、認証情報を入力するかどうか確認する
						CtrlError unitError1 = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0,
							string.Format("{0}\r\n{1}\r\n{2}",
								Resources.UmceInvalidUserMessage,
								Resources.FailToSendFileMessage,
								Resources.DoYouOpenConnectSettingFormAgainMessage
							));
						// Yes retries through the connection settings form; No ends the test.
						if (DialogResult.Yes == unitError1.ShowMessageBox(this, MessageBoxButtons.YesNo))
						{
							bDoAuth = false;
							continue; // 再度接続設定画面を開く
						}
						else
						{
							break; // 処理を中断する
						}
					}

					// 通信エラー
					CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0,
						string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(e1.ErrorCode), Resources.FailToSendFileMessage));
					unitError.ShowMessageBox();
					return;
				}
				// Results are checked in a fixed order: communication error, model name, version,
				// the authentication hint, and only then retCode.
				if (validateWorkerResult.bModelNameCheckError)
				{
					// モデルがネットワークユニット以外はエラーとする。
					CtrlError unitError = new CtrlError(GuiIconIdType.Warning, FtpSummaryForm.CLASS_CODE, 0, Resources.OnlineSupportModelErrorMessage);
					unitError.ShowMessageBox();
					return;
				}
				if (validateWorkerResult.bVersionCheckError)
				{
					// ユニットのバージョンが2以上ではエラー。 
					CtrlError unitError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, Resources.UnitSupportVersionErrorMessage);
					unitError.ShowMessageBox();
					return;
				}
				// 相手局が認証不要設定だが、認証情報を入力していた
				if (dataManger.AttachedData.ConnectSettingData.BCertify && validateWorkerResult.bUnnecessaryAuthentication) // 認証情報入力済みだが、接続先がネットワークユニット設定で認証不要の設定の場合
				{
					// 設定を認証なしに書き換えて、処理を続行
					CtrlError unitError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, Resources.UnnecessaryAuthenticationMessage);
					unitError.ShowMessageBox();
					// Credentials are configured, but the unit answered without them. The
					// credentials are removed from the attached connection settings and the test
					// result is still shown.
					dataManger.AttachedData.ConnectSettingData.BCertify = false;
					dataManger.AttachedData.ConnectSettingData.StrUserName = null;
					dataManger.AttachedData.ConnectSettingData.StrPassword = null;
				}

				// Redrawn because the credentials may just have been cleared.
				AppManager.GetInstance().RedrawStatusBar();

				// 判定結果を表示する
				string msg;
				// The message shows the grid row number, which equals the array index plus one.
				int iDisp = row;
				// 0 means the unit reported the FTP test as passed; any other code is shown as
				// failure.
				if (validateWorkerResult.retCode == 0)
				{
					msg = string.Format(Resources.FtpSettingValidateOkMessage, iDisp);
				}
				else
				{
					msg = string.Format(Resources.FtpSettingValidateNgMessage, iDisp);
				}

				AppError ctrlError = new CtrlError(GuiIconIdType.Information, FtpSummaryForm.CLASS_CODE, 0, msg);
				ctrlError.ShowMessageBox();
				break;
			}
		}

		// ユーティリティ用の(Umc用)エラーコードからのエラーメッセージを取得
		private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
		{
			// Maps each UnitManageClientError to its resource message. Codes not listed fall
			// through to the unknown-error text.
			string errorString;
			switch (unitManageClientError)
			{
				case UnitManageClientError.TIMEOUT:
					errorString = Resources.UmceTimeoutMessage;
					break;
				case UnitManageClientError.IO_ERROR:
					errorString = Resources.UmceIoErrorMessage;
					break;
				case UnitManageClientError.INVALID_USER:
					errorString = Resources.UmceInvalidUserMessage;
					break;
				case UnitManageClientError.INVALID_PASSWORD:
					errorString = Resources.UmceInvalidPasswordMessage;
					break;
				case UnitManageClientError.CONNECT_OVER:
					errorString = Resources.UmceConnectOverMessage;
					break;
				case UnitManageClientError.UNIT_NOT_FOUND:
					errorString = Resources.UmceUnitNotFoundMessage;
					break;
				case UnitManageClientError.MANY_UNIT_FOUND:
					errorString = Resources.UmceManyUnitFoundMessage;
					break;
				case UnitManageClientError.CONNECT_ALREADY:
					errorString = Resources.UmceConnectAlreadyMessage;
					break;
				case UnitManageClientError.CONNECT_REFUSED:
					errorString = Resources.UmceConnectRefusedMessage;
					break;
				case UnitManageClientError.CONNECT_UNIT_ERROR: // 将来の拡張用
					errorString = Resources.UmceConnectUnitErrorMessage;
					break;
				case UnitManageClientError.DISCONNECTED: // 将来の拡張用
					errorString = Resources.UmceDisconnectedMessage;
					break;
				case UnitManageClientError.ABORTED_BY_PEER: // 将来の拡張用
					errorString = Resources.UmceAbortedByPeerMessage;
					break;
				case UnitManageClientError.INVALID_REQUEST: // 将来の拡張用
					errorString = Resources.UmceInvalidRequestMessage;
					break;
				case UnitManageClientError.INVALID_RESPONSE: // 将来の拡張用
					errorString = Resources.UmceInvalidResponseMessage;
					break;
				default:
					errorString = Resources.UmceUnknownErrorMessage;
					break;
			}
			return errorString;
		}

		// FormClosedイベント
		private void FtpSummaryForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// フォームを閉じている時はウエイトフォームも閉じる
			waitForm.Dispose();
		}

		// バックグラウンド処理ワーカー
		private void ValidateWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Create a culture info object
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);
			
			// Runs on the worker thread and returns every outcome through e.Result as a
			// ValidateWorkerResult, never by throwing a UnitManageClientException. The UI culture
			// is set first so resource text produced here matches the application's culture.
			ValidateResult validateResult = null;

			// バッファ
			ValidateWorkerInstraction validateWorkerInstraction = (ValidateWorkerInstraction)e.Argument;
			UnitConnectType unitConnectType = validateWorkerInstraction.unitConnectType;
			IPAddress ipAdress = validateWorkerInstraction.ipAdress;
			bool bCertify = validateWorkerInstraction.bCertify;
			string strUserName = validateWorkerInstraction.strUserName;
			string strPassword = validateWorkerInstraction.strPassword;
			FtpData ftpData = validateWorkerInstraction.ftpData;
			// bAuth is cleared only when the unit rejects the credential-less probe, so it ends
			// true when the unit needs no authentication.
			bool bAuth = true;

			DataManager dataManger = DataManager.GetInstance();
			// Which probe runs depends on the live BCertify in DataManager, while the validators
			// are built from the snapshot values.
			ConnectSettingData tempConnectSetting = dataManger.AttachedData.ConnectSettingData;

			SettingValidate settingValidate = new SettingValidate(unitConnectType, ipAdress, bCertify, strUserName, strPassword);

			uint unitVer = 0;
			// 認証するかどうかで分岐
			try
			{
				if (tempConnectSetting.BCertify)
				{
					// This validator has no user name or password, so a successful version read
					// shows the unit accepts connections without credentials.
					SettingValidate forVersinoCheckSettingValidate = new SettingValidate(unitConnectType, ipAdress, bCertify, null, null);
					try
					{
						// pingを兼ねて、とりあえずバージョン判定を行ってみる。
						unitVer = forVersinoCheckSettingValidate.getUnitVersion(); // 認証情報なしで先にバージョン判定を行ってみて、認証不要の接続先か判定する
					}
					catch (UnitManageClientException exUMC)
					{
						// INVALID_USER from the credential-less probe means authentication is
						// needed, so the version is read again with the configured credentials. A
						// failure on that second read is caught by the outer handler.
						if (exUMC.ErrorCode == UnitManageClientError.INVALID_USER)
						{
							// 認証情報なしでユーザーエラーになった場合は、認証情報ありで再度バージョンを取得する
							bAuth = false; // 認証が必要な相手先であることを記録する。
							unitVer = settingValidate.getUnitVersion(); // ちゃんと認証情報入れて、バージョン取得。
						}
						else
						{
							// それ以外のエラーは返す
							ValidateWorkerResult res = new ValidateWorkerResult();
							// Any other probe failure is returned as a communication error.
							res.bError = true;
							res.unitManageClientException = exUMC;
							res.bVersionCheckError = false;
							res.retCode = 0;
							res.bUnnecessaryAuthentication = false;
							e.Result = res;
							return;
						}
					}
				}
				else
				{
					// 認証設定なしの通常状態
					unitVer = settingValidate.getUnitVersion();
				}

				// ユニット型式の確認
				AppCheckResult result = CtrlUtil.CheckModelName(unitConnectType, ipAdress, bCertify, strUserName, strPassword);
				// A model-name mismatch returns before the version check and the FTP test.
				if (result.IsError)
				{
					ValidateWorkerResult res = new ValidateWorkerResult();
					res.bError = false;
					res.unitManageClientException = null;
					res.bModelNameCheckError = true;
					res.bVersionCheckError = false;
					res.retCode = 0;
					res.bUnnecessaryAuthentication = false;
					e.Result = res;
					return;
				}
			}
			catch (UnitManageClientException e0)
			{
				// Covers the authenticated version read, the plain version read and the model-name
				// check.
				ValidateWorkerResult res = new ValidateWorkerResult();
				res.bError = true;
				res.unitManageClientException = e0;
				res.bVersionCheckError = false;
				res.retCode = 0;
				res.bUnnecessaryAuthentication = false;
				e.Result = res;
				return;
			}
			// ユニットバージョンが2以上は判定違いとみなし、返す。
			if ((unitVer > 1))
			{
				// Versions above 1 stop here with bVersionCheckError; versions 0 and 1 go on to
				// the FTP test.
				ValidateWorkerResult res = new ValidateWorkerResult();
				res.bError = false;
				res.unitManageClientException = null;
				res.bVersionCheckError = true;
				res.retCode = 0;
				res.bUnnecessaryAuthentication = bAuth; // 認証不要フラグの返し方が異常系だが・・
				e.Result = res;
				return;
			}
			// ---- ここからがFTP通信の疎通判定 ----
			// 判定
			try
			{
				// The unit runs the FTP test with this entry's settings; only its RetCode is kept.
				validateResult = settingValidate.FtpSettingValidate(ftpData);
			}
			catch (UnitManageClientException e1)
			{
				ValidateWorkerResult res = new ValidateWorkerResult();
				res.bError = true;
				res.unitManageClientException = e1;
				res.bVersionCheckError = false;
				res.retCode = 0;
				res.bUnnecessaryAuthentication = false;
				e.Result = res;
				return;
			}

			// 判定結果
			ValidateWorkerResult result1 = new ValidateWorkerResult();
			result1.bError = false;
			result1.unitManageClientException = null;
			result1.bVersionCheckError = false;
			
			// 判定結果に格納
			result1.retCode = validateResult.RetCode;
			result1.bUnnecessaryAuthentication = bAuth;
			e.Result = result1;
		}

		// バックグラウンド処理終了後の処理
		private void ValidateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// バッググラウンド処理終了後、非同期で判定結果
			ValidateWorkerResult validateWorkerResult1 = (ValidateWorkerResult)e.Result;
			// The result is stored in the field before Close, because closing the wait form is
			// what lets btnTest_Click continue and read it.
			validateWorkerResult = validateWorkerResult1;

			// 判定が終わったのでウェイトフォームを閉じる
			waitForm.Close();
		}

		#region Control Events

		/// <summary>
		/// Delete blanks the selected cells, not whole entries, when the Delete button is enabled.
		/// Ctrl+C and Ctrl+V copy and paste selected cells. Modifiers must equal Control exactly,
		/// so Ctrl+Shift+C does nothing.
		/// </summary>
		private void grdFtpSetting_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				// 削除
				if (btnDelete.Visible && btnDelete.Enabled)
				{
					DeleteData();
				}
			}
			else if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.C))
			{
				// Ctrl+C
				if (IsMenuCopySettingEnabled())
				{
					MenuCopySetting();
				}
			}
			else if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.V))
			{
				// Ctrl+V
				if (IsMenuPasteSettingEnabled())
				{
					MenuPasteSetting();
				}
			}
		}

		/// <summary>
		/// Each time the menu opens, its items are enabled by the same checks the keyboard
		/// shortcuts use.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
			contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
			contextMenuDelete.Enabled = btnDelete.Visible && btnDelete.Enabled;
		}

		private void contextMenuCopySetting_Click(object sender, EventArgs e)
		{
			if (IsMenuCopySettingEnabled())
			{
				MenuCopySetting();

				// ツールバー再描画
				AppManager appManager = AppManager.GetInstance();
				appManager.RedrawToolBar();
			}
		}

		private void contextMenuPasteSetting_Click(object sender, EventArgs e)
		{
			if (IsMenuPasteSettingEnabled())
			{
				MenuPasteSetting();
			}
		}

		/// <summary>
		/// Clear blanks the selected cells, and is allowed only when whole-entry deletion would be.
		/// </summary>
		private void contextMenuClear_Click(object sender, EventArgs e)
		{
			if (btnDelete.Visible && btnDelete.Enabled)
			{
				DeleteData();
			}
		}

		/// <summary>
		/// Removes whole entries, the same as the Delete button.
		/// </summary>
		private void contextMenuDelete_Click(object sender, EventArgs e)
		{
			btnDelete_Click(sender, e);
		}

		#region Menu Control

		// メニュー「設定をコピー」が可能か
		private bool IsMenuCopySettingEnabled()
		{
			return true;
		}

		// メニュー「設定をペースト」が可能か
		private bool IsMenuPasteSettingEnabled()
		{
			// クリップボードデータを取得
			IDataObject clipboardData = Clipboard.GetDataObject();

			// クリップボードにテキストが格納されているか判定
			if ((clipboardData != null) && clipboardData.GetDataPresent(DataFormats.Text))
			{
				// クリップボードからテキストを取得
				string clipboardDataText = (string)clipboardData.GetData(DataFormats.UnicodeText);

				// クリップボードのデータが「値」か判定
				if (!string.IsNullOrEmpty(clipboardDataText))
				{
					// クリップボードから値をペーストできる	ならば、メニュー「ペースト」の表示設定をtrue
					return true;
				}
			}
			// Reached when the clipboard has no text or only empty Unicode text, so paste is
			// unavailable.
			return false;
		}

		// メニュー「設定をコピー」
		private void MenuCopySetting()
		{
			// Turns the selected cells into text, blanks every password cell so mask characters
			// are never copied, and puts the result on the clipboard. If the clipboard cannot be
			// set (ExternalException), the copy is dropped silently and the toolbar is not
			// redrawn.
			if (!IsMenuCopySettingEnabled())
			{
				return;
			}

			// コピー情報の作成		
			string[][] outputData = GetSelectedCellText();
			FlexGridSelectedInfo flexGridSelectedInfo = grdFtpSetting.GetSelectedCellInfo();
			List<int> selRowList = flexGridSelectedInfo.SelRowList;
			List<int> selColList = flexGridSelectedInfo.SelColList;
			// outputData is indexed by position within the selection, so baseRow and baseCol
			// address it while col identifies the grid column.
			for (int baseRow = 0; baseRow < selRowList.Count; baseRow++)
			{
				int row = selRowList[baseRow];
				for (int baseCol = 0; baseCol < selColList.Count; baseCol++)
				{
					int col = selColList[baseCol];

					// FTPパスワード欄の場合(空欄をセット)
					if (col == 3)
					{
						outputData[baseRow][baseCol] = string.Empty;
					}
				}
			}

			// コピー情報を文字列にしてクリップボードに格納
			string clipBoardText = AppUtil.GetClipboardDataText(outputData);
			bool isSet = false;
			try
			{
				Clipboard.SetData(DataFormats.Text, clipBoardText);
				isSet = true;
			}
			catch (ExternalException) { }
			if (!isSet)
			{
				return;
			}

			// ツールバー再描画
			AppManager appManager = AppManager.GetInstance();
			appManager.RedrawToolBar();
		}

		// メニュー「設定をペースト」
		private void MenuPasteSetting()
		{
			// Reads the clipboard text, splits it into a 2-D array with
			// AppUtil.GetClipboardDataArray and applies it through PasteSetting. The grid is then
			// rebuilt from the data.
			if (!IsMenuPasteSettingEnabled())
			{
				return;
			}

			// An open cell editor is ended by focusing the grid before any value is pasted.
			if (grdFtpSetting.Editor != null)
			{
				// ペーストを行う前にコンボボックスのフォーカスを外す必要があるためフォーカス移動
				grdFtpSetting.Focus();
			}

			// クリップボードデータを取得
			IDataObject clipboardData = Clipboard.GetDataObject();

			// クリップボードにテキストが格納されているか判定
			if ((clipboardData == null) || !clipboardData.GetDataPresent(DataFormats.Text))
			{
				// 先に二重にチェックしているはずだが念の為・・
				return;
			}

			// クリップボードからテキストを取得
			string str = (string)clipboardData.GetData(DataFormats.UnicodeText);

			// クリップボードから二次元配列のコピー情報に変換
			string[][] copyData = AppUtil.GetClipboardDataArray(str);

			// 値コピーする					
			bool isDataChaged = false;
			// PasteSetting stops at the first invalid cell but keeps the cells already applied, so
			// isDataChaged can be true even when an error is reported.
			DataManagerCheckResult checkResults = PasteSetting(copyData, out isDataChaged);

			// FTPのデータに変更が発生した場合のみ、FTP画面で新規追加・変更が行われたことを意味する。
			if (isDataChaged)
			{
				isChanged = true;
			}

			// 枠を再描画
			RedrawGrid();

			// ボタン類の描画
			RedrawButtons();

			// ツールバー再描画
			AppManager appManager = AppManager.GetInstance();
			appManager.RedrawToolBar();

			// ペーストチェックでエラーが発生していたらメッセージ表示
			if (checkResults.IsError && checkResults.ErrorList[0] is PasteSettingCheckError)
			{
				// Only the first error is reported; the cursor is placed on the offending cell
				// before the message.
				PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResults.ErrorList[0];
				grdFtpSetting.Row = pasteSettingCheckError.Row;
				grdFtpSetting.Col = pasteSettingCheckError.Col;
				grdFtpSetting.RowSel = pasteSettingCheckError.Row;
				grdFtpSetting.ColSel = pasteSettingCheckError.Col;

				// メッセージ表示
				checkResults.ShowMessageBox(CLASS_CODE, 0);
			}
		}

		/// <summary>
		/// Applies a 2-D text block cell by cell to FtpDataArray, mapping the n-th copied row and
		/// column to the n-th paste target from GetSelectedCellInfo. Each cell is validated like
		/// typed input and stored at once, so a failure returns a PasteSettingCheckError for that
		/// cell with earlier cells already saved. A row past the targets or the array end stops the
		/// paste, and surplus columns are dropped. An entry left with every field empty is set to
		/// null and passed to ReplaceFtpDataIndex as -1.
		/// </summary>
		private DataManagerCheckResult PasteSetting(string[][] textArray, out bool isDataChanged)
		{
			// 入力チェック用のテキストボックス
			CustomCharTextBox ftpServerNameChecker = new CustomCharTextBox();
			// These unattached text boxes supply the same character and length rules as the grid
			// editors.
			ftpServerNameChecker.MaxLength = 64;
			CustomUserNameTextBox loginUserNameChecker = new CustomUserNameTextBox();
			loginUserNameChecker.MaxLength = 32;
			CustomPasswordTextBox loginPasswordChecker = new CustomPasswordTextBox();
			loginPasswordChecker.MaxLength = 16;
			CustomDirectoryTextBox directryChecker = new CustomDirectoryTextBox();
			directryChecker.MaxLength = 64;

			// 戻り値用 変更が発生したかを識別するフラグ
			isDataChanged = false;

			// 送受信設定情報を取得
			DataManager dataManager = DataManager.GetInstance();
			FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;
			FlexGridSelectedInfo selectedInfo = grdFtpSetting.GetSelectedCellInfo();
			List<int> pasteRowList = selectedInfo.PasteRowList;
			List<int> pasteColList = selectedInfo.PasteColList;

			for (int copyDataRowListIndex = 0; copyDataRowListIndex < textArray.Length; copyDataRowListIndex++)
			{
				// ペースト対象列がない場合
				if (copyDataRowListIndex >= pasteRowList.Count)
				{
					break;
				}

				// 行
				int row = pasteRowList[copyDataRowListIndex];
				int index = row - grdFtpSetting.Rows.Fixed;
				if ((index < 0) || (index >= ftpDataArray.Length))
				{
					// 範囲外の場合、ここでペーストを終了する
					break;
				}

				for (int copyDataColListIndex = 0; copyDataColListIndex < textArray[copyDataRowListIndex].Length; copyDataColListIndex++)
				{
					// ペースト対象列がない場合
					if (copyDataColListIndex >= pasteColList.Count)
					{
						break;
					}

					// 値
					int col = pasteColList[copyDataColListIndex];
					string value = textArray[copyDataRowListIndex][copyDataColListIndex];

					// 列に応じて値の上書き判定はそれぞれ異なる
					FtpData tempFtpData = null;
					// An empty value into an unconfigured entry does nothing, so pasting blanks
					// never creates entries.
					if (ftpDataArray[index] == null)
					{
						// 未設定の場合、値設定なしまたはエラーであればとばす
						if (value == string.Empty)
						{
							continue;
						}
						tempFtpData = new FtpData();
					}
					else
					{
						// 設定済みの場合
						tempFtpData = (FtpData)ftpDataArray[index].Clone();
					}
					
					// 設定済みの項目は削除しようとしていないか、削除対象に置き換えた値でチェック
					if ((ftpDataArray[index] != null) && value == string.Empty)
					{
						// チェック
						AppCheckResult checkResult = DataManager.CheckDeleteFtpDataIndex(new List<int>() { index });
						// エラーチェック結果
						if (checkResult.IsError)
						{
							string errorTitle = checkResult.ErrorList[0].ErrorTitle;
							if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckLoggingError)
							{
								errorTitle = Resources.DeleteFtpDataCheckLoggingError;
							}
							if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckEventError)
							{
								errorTitle = Resources.DeleteFtpDataCheckEventError;
							}
							else if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckReportError)
							{
								errorTitle = Resources.DeleteFtpDataCheckReportError;
							}
							else if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckExEventError)
							{
								errorTitle = Resources.DeleteFtpDataCheckExEventError;
							}
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
							                                                             new DataManagerErrorCode(CLASS_CODE, 0)));
						}
					}

					// FTPサーバー名
					if (col == 1)
					{
						// Blank over blank changes nothing and is skipped without validation.
						if (tempFtpData.StrFtpServerName == string.Empty && value == string.Empty)
						{
							continue;
						}
						string name = Resources.PasteSettingFtpSettingGridColFtpServerNameText;
						// [コードチェック]
						int maxLength = 64;
						// Three checks, in order: allowed characters, byte length via
						// AppUtil.GetTextBytesLength rather than character count (64 here), then
						// the box's own CheckText.
						if (!ftpServerNameChecker.KeyCheck(value))
						{
							string errorTitle = string.Format(Resources.PasteSettingKeyCheckErrorFormat, name);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						if (AppUtil.GetTextBytesLength(value) > maxLength)
						{
							string errorTitle = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, name, maxLength);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						AppCheckResult checkResult = ftpServerNameChecker.CheckText(value);
						if (checkResult.IsError)
						{
							string errorTitle = checkResult.ErrorList[0].ErrorTitle;
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						// 値を設定
						tempFtpData.StrFtpServerName = value;

						isDataChanged = true;
					}
					// ログインユーザー名
					else if (col == 2)
					{
						if (tempFtpData.StrLoginUserName == string.Empty && value == string.Empty)
						{
							continue;
						}
						string name = Resources.PasteSettingFtpSettingGridColLoginUserNameText;
						// [コードチェック]
						int maxLength = 32;
						if (!loginUserNameChecker.KeyCheck(value))
						{
							string errorTitle = string.Format(Resources.PasteSettingKeyCheckErrorFormat, name);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						if (AppUtil.GetTextBytesLength(value) > maxLength)
						{
							string errorTitle = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, name, maxLength);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						AppCheckResult checkResult = loginUserNameChecker.CheckText(value);
						if (checkResult.IsError)
						{
							string errorTitle = checkResult.ErrorList[0].ErrorTitle;
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						// 値を設定
						tempFtpData.StrLoginUserName = value;

						isDataChanged = true;
					}
					// ログインパスワード
					else if (col == 3)
					{
						if (tempFtpData.StrLoginPassword == string.Empty && value == string.Empty)
						{
							continue;
						}
						string name = Resources.PasteSettingFtpSettingGridColLoginPasswordText;
						// [コードチェック]
						int maxLength = 16;
						// Passwords are limited to 16 bytes. The pasted value is stored as given
						// and appears masked after RedrawGrid.
						if (!loginPasswordChecker.KeyCheck(value))
						{
							string errorTitle = string.Format(Resources.PasteSettingKeyCheckErrorFormat, name);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						if (AppUtil.GetTextBytesLength(value) > maxLength)
						{
							string errorTitle = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, name, maxLength);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						AppCheckResult checkResult = loginPasswordChecker.CheckText(value);
						if (checkResult.IsError)
						{
							string errorTitle = checkResult.ErrorList[0].ErrorTitle;
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}

						// 値を設定
						tempFtpData.StrLoginPassword = value;

						isDataChanged = true;
					}
					// ディレクトリー
					else if (col == 4)
					{
						if (tempFtpData.StrDirectry == string.Empty && value == string.Empty)
						{
							continue;
						}
						string name = Resources.PasteSettingFtpSettingGridColDirectryText;
						// [コードチェック]
						int maxLength = 64;
						if (!directryChecker.KeyCheck(value))
						{
							string errorTitle = string.Format(Resources.PasteSettingKeyCheckErrorFormat, name);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						if (AppUtil.GetTextBytesLength(value) > maxLength)
						{
							string errorTitle = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, name, maxLength);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						AppCheckResult checkResult = directryChecker.CheckText(value);
						if (checkResult.IsError)
						{
							string errorTitle = checkResult.ErrorList[0].ErrorTitle;
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						// 値を設定
						tempFtpData.StrDirectry = value;

						isDataChanged = true;
					}
					// FTPモード
					else if (col == 5)
					{
						if (tempFtpData.FtpModeType == FtpModeType.None
						    && value == string.Empty)
						{
							continue;
						}
						string name = Resources.PasteSettingFtpSettingGridColFtpModeTypeText;
						// [チェック]
						SortedList<sbyte, string> listData = new SortedList<sbyte, string>();
						listData.Add((sbyte)FtpModeType.None, Resources.FtpModeTypeNoneText);
						listData.Add((sbyte)FtpModeType.Port, Resources.FtpModeTypePortText);
						listData.Add((sbyte)FtpModeType.Passive, Resources.FtpModeTypePassiveText);
						// The pasted text must equal one of the three mode display names; the
						// Passive name, for example, stores FtpModeType.Passive. The None name is
						// accepted too and unsets the mode.
						int index2 = listData.IndexOfValue(value);
						if (index2 == -1)
						{
							string errorTitle = string.Format(Resources.PasteSettingComboBoxCheckErrorFormat, name);
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						// 値を設定
						tempFtpData.FtpModeType = (FtpModeType)listData.Keys[index2];

						isDataChanged = true;
					}

					// 全ての項目が値なしならば削除
					if (string.IsNullOrEmpty(tempFtpData.StrFtpServerName)
						&& string.IsNullOrEmpty(tempFtpData.StrLoginUserName)
						&& string.IsNullOrEmpty(tempFtpData.StrLoginPassword)
						&& string.IsNullOrEmpty(tempFtpData.StrDirectry)
						&& (tempFtpData.FtpModeType == FtpModeType.None)
					)
					{
						// チェック
						AppCheckResult checkResult = DataManager.CheckDeleteFtpDataIndex(new List<int>() { index });
						// An entry left with no field set is removed, after the same deletion
						// check.
						if (checkResult.IsError)
						{
							string errorTitle = checkResult.ErrorList[0].ErrorTitle;
							return new DataManagerCheckResult(new PasteSettingCheckError(errorTitle, row, col,
								new DataManagerErrorCode(CLASS_CODE, 0)));
						}

						tempFtpData = null;
						
						// UMC設定情報を入れ替え
						DataManager.ReplaceFtpDataIndex(new Dictionary<int, int>()
						{
							{index, -1}
						});
					}
					
					// 値を格納
					ftpDataArray[index] = tempFtpData;
				}
			}

			// No error was found: an empty result.
			return new DataManagerCheckResult();
		}

		// グリッドのセル変更時
		private void grdFtpSetting_CellChanged(object sender, RowColEventArgs e)
		{
			// Writes a typed cell back into FtpDataArray, reading the cursor cell (Row, Col)
			// rather than the event arguments. Programmatic changes during RedrawGrid or
			// DeleteRowData are skipped through isGridLocked.
			if (isGridLocked)
			{
				return;
			}

			DataManager dataManager = DataManager.GetInstance();
			FtpData[] ftpDataArray = dataManager.SettingData.SystemSettingData.FtpDataArray;

			// 選択行
			int index = grdFtpSetting.Row - grdFtpSetting.Rows.Fixed;
			// Rows that do not map to an array entry are ignored.
			if ((index < 0) || (index >= ftpDataArray.Length))
			{
				// 存在する通信設定情報のみ
				// 通信設定情報の新規追加はグリッドの編集refreshによって操作される
				return;
			}

			int row = grdFtpSetting.Row;
			int col = grdFtpSetting.Col;
			
			// ----- 編集した項目が非設定になった場合、このFTP設定データの削除が可能かチェック
			if ((col == 1 && string.IsNullOrEmpty((string)grdFtpSetting[row, 1]))
			    || (col == 2 && string.IsNullOrEmpty((string)grdFtpSetting[row, 2]))
			    || (col == 3 && string.IsNullOrEmpty((string)grdFtpSetting[row, 3]))
			    || (col == 4 && string.IsNullOrEmpty((string)grdFtpSetting[row, 4]))
			    || (col == 5 && (grdFtpSetting[row, 5] == null ||
			                                             (FtpModeType)grdFtpSetting[row, 5] == FtpModeType.None))
			    )
			{
				// 編集済みのFTP設定データであれば、このFTP設定データの削除が可能かチェックする				
				if (ftpDataArray[index] != null)
				{
					// Blanking a field of an entry that cannot be deleted is refused. The message
					// is shown and RedrawGrid puts the stored values back into the grid.
					AppCheckResult checkResult = DataManager.CheckDeleteFtpDataIndex(new List<int>() { index });
					if (checkResult.IsError)
					{
						// エラーを通知し、編集済みのFTP設定情報を表示して終了
						string errorTitle = checkResult.ErrorList[0].ErrorTitle;
						if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckLoggingError)
						{
							errorTitle = Resources.DeleteFtpDataCheckLoggingError;
						}
						if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckEventError)
						{
							errorTitle = Resources.DeleteFtpDataCheckEventError;
						}
						else if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckReportError)
						{
							errorTitle = Resources.DeleteFtpDataCheckReportError;
						}
						else if (checkResult.ErrorList[0] is DeleteFtpDataIndexCheckExEventError)
						{
							errorTitle = Resources.DeleteFtpDataCheckExEventError;
						}
						CtrlError unitError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, errorTitle);
						unitError.ShowMessageBox();

						// 編集済みの情報を表示
						RedrawGrid();
						return;
					}
				}
			}
			// ------------

			// ----- 5項目すべてが空欄の場合、(ロギング・イベント等にて使用されていないか)確かめた上で、このFTP設定データを削除
			if (string.IsNullOrEmpty((string)grdFtpSetting[row, 1]))
			{
				if (string.IsNullOrEmpty((string)grdFtpSetting[row, 2]))
				{
					if (string.IsNullOrEmpty((string)grdFtpSetting[row, 3]))
					{
						if (string.IsNullOrEmpty((string)grdFtpSetting[row, 4]))
						{
							if (grdFtpSetting[row, 5] == null ||
								(FtpModeType)grdFtpSetting[row, 5] == FtpModeType.None)
							{
								// When all five cells are blank, the entry is deleted after the
								// deletion check. No RedrawGrid follows, since the grid already
								// shows blanks.
								AppCheckResult checkResult = DataManager.CheckDeleteFtpDataIndex(new List<int>() { index });
								if (checkResult.IsError)
								{
									checkResult.ShowMessageBox(CLASS_CODE, 0);
									return;
								}

								dataManager.SettingData.SystemSettingData.FtpDataArray[index] = null;

								// FTPデータの入れ替え
								DataManager.ReplaceFtpDataIndex(new Dictionary<int, int>()
								{
									{index, -1},
								});
								return;
							}
						}
					}
				}
			}
			// ------------

			FtpData tempFtpData = ftpDataArray[index];
			// Typing into an unconfigured row creates its FtpData. Otherwise the existing object
			// is changed in place, and only the edited column is copied in.
			if (tempFtpData == null)
			{
				tempFtpData = new FtpData();
			}

			// グリッドからデータを取得
			if (grdFtpSetting.Col == 1)
			{
				// FTPサーバー名
				tempFtpData.StrFtpServerName = (string)grdFtpSetting[grdFtpSetting.Row, 1];
			}
			else if (grdFtpSetting.Col == 2)
			{
				// ログインユーザー名
				tempFtpData.StrLoginUserName = (string)grdFtpSetting[grdFtpSetting.Row, 2];
			}
			else if (grdFtpSetting.Col == 3)
			{
				// ログインパスワード
				tempFtpData.StrLoginPassword = (string)grdFtpSetting[grdFtpSetting.Row, 3];
			}
			else if (grdFtpSetting.Col == 4)
			{
				// ディレクトリー
				tempFtpData.StrDirectry = (string)grdFtpSetting[grdFtpSetting.Row, 4];
			}
			else if (grdFtpSetting.Col == 5)
			{
				// FTPモード
				tempFtpData.FtpModeType = (FtpModeType)grdFtpSetting[grdFtpSetting.Row, 5];
			}
					
			ftpDataArray[index] = tempFtpData;
			// The redraw replaces a typed password with mask characters.
			RedrawGrid();
		}
		#endregion
		#endregion

		#region Utility Method
		// 選択行の情報を削除する
		public void DeleteData()
		{
			// Blanks the selected cells rather than removing whole entries. If every selected cell
			// is already empty it shows a no-data error; otherwise it asks for confirmation. It
			// then passes an all-empty block of the selection's shape through PasteSetting, so
			// entries in use get the same refusal and fully blanked entries are removed.
			bool isExist = false;

			// 選択されているボタンから入力データを取得
			string[][] inputArray = GetSelectedCellText();
			FlexGridSelectedInfo flexGridSelectedInfo = grdFtpSetting.GetSelectedCellInfo();
			List<int> selRowList = flexGridSelectedInfo.SelRowList;
			List<int> selColList = flexGridSelectedInfo.SelColList;
			for (int baseRow = 0; baseRow < selRowList.Count; baseRow++)
			{
				for (int baseCol = 0; baseCol < selColList.Count; baseCol++)
				{
					if (!string.IsNullOrEmpty(inputArray[baseRow][baseCol]))
					{
						isExist = true;
					}

					// データ削除
					inputArray[baseRow][baseCol] = string.Empty;
				}
			}

			if (!isExist)
			{
				// データが存在しない場合
				CtrlError unitError = new DeleteDataNoneError(CLASS_CODE, 0);
				unitError.ShowMessageBox();
				return;
			}

			// 警告メッセージ表示
			CtrlError checkError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.ClearConfirmMessage);
			DialogResult result = checkError.ShowMessageBox();
			if (result != DialogResult.OK)
			{
				return;
			}

			// データ削除
			for (int baseRow = 0; baseRow < inputArray.Length; baseRow++)
			{
				for (int baseCol = 0; baseCol < inputArray[baseRow].Length; baseCol++)
				{
					inputArray[baseRow][baseCol] = string.Empty;
				}
			}
			bool isDataChanged = false;
			// Errors are handled as in MenuPasteSetting: the first one selects its cell and is
			// shown.
			DataManagerCheckResult checkResults = PasteSetting(inputArray, out isDataChanged);

			// FTPのデータに変更が発生した場合のみ、FTP画面で新規追加・変更が行われたことを意味する。
			if (isDataChanged)
			{
				isChanged = true;
			}

			// 枠を再描画
			RedrawGrid();

			// ボタン類の描画
			RedrawButtons();

			// ツールバー再描画
			AppManager appManager = AppManager.GetInstance();
			appManager.RedrawToolBar();

			// ペーストチェックでエラーが発生していたらメッセージ表示
			if (checkResults.IsError && checkResults.ErrorList[0] is PasteSettingCheckError)
			{
				PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResults.ErrorList[0];
				grdFtpSetting.Row = pasteSettingCheckError.Row;
				grdFtpSetting.Col = pasteSettingCheckError.Col;
				grdFtpSetting.RowSel = pasteSettingCheckError.Row;
				grdFtpSetting.ColSel = pasteSettingCheckError.Col;

				// メッセージ表示
				checkResults.ShowMessageBox(CLASS_CODE, 0);
			}
		}

		// 選択行を削除する
		public void DeleteRowData()
		{
			// Removes whole entries for the selected rows, keeping the grid locked throughout and
			// releasing the lock on every exit path. It indexes FtpDataArray by each selected row;
			// RedrawButtons enables Delete only when all selected rows map to entries.
			isGridLocked = true;

			DataManager dataManager = DataManager.GetInstance();

			List<int> selectedRows = grdFtpSetting.SelectedRows;
			List<int> rows = new List<int>();
			for (int i = 0; i < selectedRows.Count; i++)
			{
				rows.Add(selectedRows[i] - grdFtpSetting.Rows.Fixed);
			}
			
			// 削除可能チェック
			AppCheckResult result = DataManager.CheckDeleteFtpDataIndex(rows);
			// Deletion is checked for all selected indices at once, and any error stops before
			// anything changes.
			if (result.IsError)
			{
				result.ShowMessageBox(CLASS_CODE, 0);
				isGridLocked = false;
				return;
			}

			// 編集情報が存在するかどうか確認
			int dataCount = 0;
			for (int i = 0; i < selectedRows.Count; i++)
			{
				int index = selectedRows[i] - grdFtpSetting.Rows.Fixed;
				FtpData ftpData = dataManager.SettingData.SystemSettingData.FtpDataArray[index];
				if (ftpData != null)
				{
					dataCount++;
				}
			}

			// 存在する回線番号がなかった場合
			if (dataCount == 0)
			{
				// 削除できません
				CtrlError unitError = new DeleteDataNoneError(CLASS_CODE, 0);
				unitError.ShowMessageBox();
				isGridLocked = false;
				return;
			}
			// The selection is applied again before the confirmation box.
			grdFtpSetting.SelectedRows = selectedRows;

			//　削除のメッセージ表示
			CtrlError deleteError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
			DialogResult deleteDialogResult = deleteError.ShowMessageBox();
			if (deleteDialogResult != DialogResult.OK)
			{
				isGridLocked = false;
				return;
			}
		
			// 編集情報を削除
			for (int i = 0; i < selectedRows.Count; i++)
			{
				int index = selectedRows[i] - grdFtpSetting.Rows.Fixed;
				// Each removed index is passed to ReplaceFtpDataIndex as -1, the same mapping
				// PasteSetting and CellChanged use for deletion.
				dataManager.SettingData.SystemSettingData.FtpDataArray[index] = null;

				// UMC設定情報を入れ替え
				DataManager.ReplaceFtpDataIndex(new Dictionary<int, int>()
				{
					{index, -1},
				});
			}
			isChanged = true;

			// 選択状態は削除前と同じ状態とする
			grdFtpSetting.SelectedRows = grdFtpSetting.SelectedRows;

			// データを表示
			RedrawGrid();

			isGridLocked = false;
		}
		#endregion

		#region Other Control Methods

		/// <summary>
		/// While resend is on, the capacity text comes from DataManager.GetResendCapacityText for
		/// the current buffer count; otherwise it is blank. A null sender refreshes it too.
		/// </summary>
		private void RedrawLabels(object sender)
		{
			// 再送容量
			if (sender == null || sender == txtResendCapacity)
			{
				if (chkResend.Checked)
				{
					txtResendCapacity.Text = DataManager.GetResendCapacityText(txtResendBuffer.IntValue);
				}
				else
				{
					txtResendCapacity.Text = string.Empty;
				}
			}
		}
		#endregion
		
		// 選択セルのValueを取得
		public string[][] GetSelectedCellText()
		{
			// Returns the selection as display text: one inner array per selected row, one string
			// per selected column. Columns 1–4 are copied as cell text, and the mode column's
			// sbyte key is turned back into its name, so the Port key gives the Port text. The
			// number column and unknown mode values give empty strings.
			SortedList<sbyte, string> sortedList = new SortedList<sbyte, string>();
			sortedList.Add((sbyte)FtpModeType.None, Resources.FtpModeTypeNoneText);
			sortedList.Add((sbyte)FtpModeType.Port, Resources.FtpModeTypePortText);
			sortedList.Add((sbyte)FtpModeType.Passive, Resources.FtpModeTypePassiveText);
			
			FlexGridSelectedInfo flexGridSelectedInfo = grdFtpSetting.GetSelectedCellInfo();
			List<int> selRowList = flexGridSelectedInfo.SelRowList;
			List<int> selColList = flexGridSelectedInfo.SelColList;
			string[][] selectedValue = new string[selRowList.Count][];
			for (int baseRow = 0; baseRow < selRowList.Count; baseRow++)
			{
				int row = selRowList[baseRow];
				selectedValue[baseRow] = new string[selColList.Count];
				for (int baseCol = 0; baseCol < selColList.Count; baseCol++)
				{
					int col = selColList[baseCol];
					selectedValue[baseRow][baseCol] = string.Empty;
					// 値テキストを取得
					string text = string.Empty;
					if (grdFtpSetting.GetValue(row, col) != null)
					{
						text = grdFtpSetting.GetValue(row, col).ToString();
					}
					if (col == 1) // FTPサーバ名
					{
						selectedValue[baseRow][baseCol] = text;
					}
					else if (col == 2) // ログインユーザー名
					{
						selectedValue[baseRow][baseCol] = text;
					}
					else if (col == 3) // パスワード
					{
						selectedValue[baseRow][baseCol] = text;
					}
					else if (col == 4) // ディレクトリー
					{
						selectedValue[baseRow][baseCol] = text;
					}
					else if (col == 5) // FTPモード
					{
						sbyte temp;
						// The cell text here is the sbyte key's ToString, so it is parsed back
						// before the lookup.
						bool isGet = sbyte.TryParse(text, out temp);
						if (isGet && sortedList.ContainsKey(temp))
						{
							selectedValue[baseRow][baseCol] = sortedList[temp];
						}
					}
				}
			}
			return selectedValue;
		}
	}
}
