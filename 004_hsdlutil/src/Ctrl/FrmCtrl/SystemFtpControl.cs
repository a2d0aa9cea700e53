/*
 * Edits the FTP destination table and the resend options of the system settings inside a
 * DataManager change transaction. EnterForm opens the transaction with StartChange and copies only
 * the three resend options into controls. The grid mirrors FtpDataArray directly: RedrawGrid
 * writes the array into the cells, and cell edits, pastes, moves, clears and row deletions write
 * straight back into the array, reporting moved or removed indexes through
 * DataManager.ReplaceFtpDataIndex. LeaveForm runs the required-field check, stores the resend
 * options and commits. The test button hands one row's FtpData and the connection settings to a
 * BackgroundWorker and reads its ValidateWorkerResult once a modal wait form has been closed by
 * the completion handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Globalization;
using System.Threading;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// Grid column 0 shows the row number, and columns 1 to 5 hold server name, login user name,
    /// password, directory and FTP mode. Grid row r maps to array index r - Rows.Fixed throughout,
    /// and that index is what every DataManager call here receives.
    /// </summary>
    public class SystemFtpControl : FormControl
    {
        #region 定数
        /// <remarks>エラー処理クラスで使用。</remarks>
        private const ushort CLASS_CODE = 1030;
        #endregion

        #region コントロール
        /// <summary>
        /// Container that owns the context menu, the check boxes and the grid created with it;
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSystemFtpTitle;
        private System.Windows.Forms.Label lblSystemFtp;
        /// <summary>
        /// Runs ValidateWorker_DoWork away from the UI thread for the test button; its completion
        /// handler stores the result and closes the wait form.
        /// </summary>
        private System.ComponentModel.BackgroundWorker ValidateWorker;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuClear;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.Label lblResendBufferTitle;
        private System.Windows.Forms.Label txtResendCapacityUnit;
        /// <summary>
        /// Read-only box that shows the capacity text derived from the resend buffer; RedrawLabels
        /// fills it and blanks it while resend is off.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtResendCapacity;
        /// <summary>
        /// Required integer field limited to the range 100 to 99999 by its Min and Max;
        /// RedrawControls enables it only while chkResend is checked.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtResendBuffer;
        private System.Windows.Forms.Label lblResendBufferUnit;
        private System.Windows.Forms.Label lblResendBuffer;
        private System.Windows.Forms.Label lblComplete;
        private System.Windows.Forms.Label lblResend;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkComplete;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkResend;
        private System.Windows.Forms.GroupBox grpFtpList;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// Built with 17 rows and no scroll bars; btnTest_Click accepts only grid rows 1 to 16 as
        /// testable data rows.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdFtpSetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        #endregion

        #region メンバフィールド
        /// <summary>グリッドロック</summary>
        private bool isGridLocked;

        /// <summary>ウェイト</summary>
        private WaitForm waitForm;

        /// <summary>
        /// Carries the connection settings and the FtpData of the row under test to the worker as
        /// the single RunWorkerAsync argument, so DoWork does not have to read controls.
        /// </summary>
        public struct ValidateWorkerInstraction
        {
            public UnitConnectType unitConnectType;
            public IPAddress ipAdress;
            public bool bCertify;
            public string strUserName;
            public string strPassword;
            public FtpData ftpData;
        };

        /// <summary>
        /// Outcome of one test run. DoWork fills it on the worker thread and stores it in e.Result;
        /// btnTest_Click checks bError first, then bModelNameCheckError, then bVersionCheckError,
        /// then the authentication hint, and last retCode.
        /// </summary>
        public struct ValidateWorkerResult
        {
            /// <summary>
            /// Every path that sets bError also stores the exception that caused it, so the UI can
            /// choose a message from its ErrorCode.
            /// </summary>
            public bool bError;
            public UnitManageClientException unitManageClientException;

            /// <summary>
            /// Set when the unit reports a version above 1; the test send is then not attempted.
            /// </summary>
            public bool bVersionCheckError;

            /// <summary>
            /// Return code of FtpSettingValidate: 0 leads to the OK message, any other value to the
            /// NG message. Every early exit leaves it 0.
            /// </summary>
            public UInt16 retCode;

            /// <summary>
            /// True when the unit answered the version query without credentials. It also stays
            /// true when no authentication was configured, so the UI checks BCertify as well.
            /// </summary>
            public bool bUnnecessaryAuthentication;

            /// <summary>
            /// Set only when CtrlUtil.CheckModelName reports an error; every other path leaves the
            /// default false of a new struct.
            /// </summary>
            public bool bModelNameCheckError;
        };

        /// <summary>エラー列位置</summary>
        private int iFirstErrorCol;
        /// <summary>エラー行位置</summary>
        private int iFirstErrorRow;

        /// <summary>ロード済みかどうか</summary>
        private bool isLoaded;

        /// <summary>
        /// Last result delivered by ValidateWorker_RunWorkerCompleted; btnTest_Click reads it after
        /// the wait form's ShowDialog returns.
        /// </summary>
        ValidateWorkerResult validateWorkerResult;

        #endregion
        /// <summary>
        /// リソースの破棄を行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container and the components created with it are released only on
            // explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コントロール初期化
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemFtpControl));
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
            this.btnTest = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.grdFtpSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip.SuspendLayout();
            this.grpOption.SuspendLayout();
            this.grpFtpList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSetting)).BeginInit();
            this.SuspendLayout();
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
            this.grpFtpList.Controls.Add(this.btnTest);
            this.grpFtpList.Controls.Add(this.btnDelete);
            this.grpFtpList.Controls.Add(this.btnDown);
            this.grpFtpList.Controls.Add(this.btnUp);
            this.grpFtpList.Controls.Add(this.btnEdit);
            this.grpFtpList.Controls.Add(this.grdFtpSetting);
            resources.ApplyResources(this.grpFtpList, "grpFtpList");
            this.grpFtpList.Name = "grpFtpList";
            this.grpFtpList.TabStop = false;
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
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grdFtpSetting
            // 
            this.grdFtpSetting.AllowDragging = ((C1.Win.C1FlexGrid.AllowDraggingEnum)(0));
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
            // SystemFtpControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpFtpList);
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.lblSystemFtp);
            this.Controls.Add(this.lblSystemFtpTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemFtpControl";
            this.contextMenuStrip.ResumeLayout(false);
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.grpFtpList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFtpSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SystemFtpControl()
        {
            // Designer setup must run first, since the code below replaces item names and column
            // editors of controls it creates.
            InitializeComponent();

            // The grid ItemName becomes the prefix of required-field messages, e.g.
            // "ItemName[03:column]" for array index 2.
            grdFtpSetting.ItemName = Properties.Resources.SystemFtpControlGrdFtpSettingItemName;
            this.txtResendBuffer.ItemName = Properties.Resources.SystemFtpControlTxtResendBufferItemName;

            // Each data column gets its own editor, with the same maximum lengths PasteSetting
            // applies to pasted text: 64 for server name, 32 for user name, 16 for password and 64
            // for directory.
            CustomTextBox serverName = new CustomCharTextBox();
            serverName.MaxLength = 64;
            grdFtpSetting.Cols[1].Editor = serverName;
            CustomTextBox userName = new CustomUserNameTextBox();
            userName.MaxLength = 32;
            grdFtpSetting.Cols[2].Editor = userName;
            // The password column is edited through CustomPasswordTextBox, while RedrawGrid only
            // ever writes mask characters into this column.
            CustomTextBox password = new CustomPasswordTextBox();
            password.MaxLength = 16;
            grdFtpSetting.Cols[3].Editor = password;
            CustomTextBox directory = new CustomDirectoryTextBox();
            directory.MaxLength = 64;
            grdFtpSetting.Cols[4].Editor = directory;

            // Column 5 stores the FtpModeType as an sbyte number and displays the mapped text;
            // GetSelectedCellText and PasteSetting convert between number and text with the same
            // three entries.
            SortedList<sbyte, string> cmbFtpMode = new SortedList<sbyte, string>();
            cmbFtpMode.Add((sbyte)FtpModeType.None, Properties.Resources.FtpModeTypeNoneText);
            cmbFtpMode.Add((sbyte)FtpModeType.Port, Properties.Resources.FtpModeTypePortText);
            cmbFtpMode.Add((sbyte)FtpModeType.Passive, Properties.Resources.FtpModeTypePassiveText);
            grdFtpSetting.Cols[5].DataType = typeof(sbyte);
            grdFtpSetting.Cols[5].DataMap = cmbFtpMode;
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// フォームに入った時の処理を実行します。
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            DataManager instance = DataManager.GetInstance();

            // 1件のトランザクション開始
            instance.StartChange();

            // Only the resend options are copied into controls; the FTP table is never copied,
            // because RedrawGrid reads FtpDataArray directly.
            FtpCommonData data = instance.SettingData.SystemSettingData.FtpCommonData;

            chkResend.BoolValue = data.BResend;

            txtResendBuffer.IntValue = data.IResendBuffer;

            chkComplete.BoolValue = data.BComplete;

            RedrawGrid();

            // Passing null refreshes the whole chain: the enabled state of the buffer box and the
            // capacity text.
            RedrawControls(null);

            // Loading the controls above goes through DataChanged, which marks the page as
            // changed; resetting the flag keeps a plain visit from counting as an edit.
            this._isChanged = false;

            // One wait form per page entry, reused by every test run; btnTest_Click depends on it
            // existing, and LeaveForm disposes it only after a successful commit.
            this.waitForm = new WaitForm();

            // DataChanged shows the resend warning only once this flag is set.
            this.isLoaded = true;
        }

        /// <summary>
        /// フォームから出た時の処理を実行します。
        /// </summary>
        /// <param name="isCanceled">画面遷移が中断されたか</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // 必須チェック
            if (!CheckRequired())
            {
                // Cancelling keeps the user on the page; CheckRequired has already focused the
                // first missing cell and shown the message.
                isCanceled = true;
                return;
            }

            DataManager manager = DataManager.GetInstance();

            // セッティングデータを画面表示から取得し、スタックトランザクション内に保持
            FtpCommonData data = new FtpCommonData();

            // A new FtpCommonData replaces the stored one. The FTP table needs no copy step here,
            // since grid edits already went into FtpDataArray.
            data.BResend = chkResend.BoolValue;

            data.IResendBuffer = txtResendBuffer.IntValue;

            data.BComplete = chkComplete.BoolValue;

            // The options are stored before CheckConsistency runs, so a rule placed there would
            // see the values just entered.
            manager.SettingData.SystemSettingData.FtpCommonData = data;

            // 整合性チェック
            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            // Commit failures arrive as AppException; the message is shown and navigation
            // cancelled, leaving the wait form alive for further tests.
            try
            {
                // スタックトランザクション内にある設定データを、マネージャ内側に保持
                DataManager instance = DataManager.GetInstance();

                instance.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }
           
            // Reached only after a successful commit, because each cancel path above returns
            // first.
            this.waitForm.Dispose();
        }

        #region チェック
        /// <summary>
        /// 必須チェック処理です。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            // Collects one error per missing field across all configured rows, so a single message
            // box lists them all while focus goes to the first one.
            List<AppError> errors = new List<AppError>();

            // A disabled grid skips the whole check and the result has no errors.
            if (this.grdFtpSetting.Enabled)
            {
                DataManager manager = DataManager.GetInstance();
                FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;

                bool isFirst = true;

                // Null array entries are empty slots and need no fields; for configured entries
                // the grid cells, not the FtpData fields, are checked.
                for (int row = 0; row < ftpArray.Length; row++)
                {
                    // Grid row = array index + fixed header rows.
                    int gridRow = row + this.grdFtpSetting.Rows.Fixed;

                    if (ftpArray[row] != null)
                    {
                        // FTPサーバー名(必須チェック)
                        if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 1]))
                        {
                            // The row number is 1-based with two digits, e.g. array index 2 gives
                            // "[03:" followed by the column name.
                            string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, row + 1, Properties.Resources.FtpSettingGridColFtpServerNameText);
                            string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridFtpServerNameFormat, arg);
                            AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                            errors.Add(error);

                            // Only the first missing cell in row-then-column order is remembered,
                            // e.g. a missing user name in row 2 and a missing server name in row 5
                            // leave column 2 of row 2.
                            if (isFirst)
                            {
                                this.iFirstErrorCol = 1;
                                this.iFirstErrorRow = gridRow;
                                isFirst = false;
                            }
                        }
                        // ログイン名(必須チェック)
                        if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 2]))
                        {
                            string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, row + 1, Properties.Resources.FtpSettingGridColLoginUserNameText);
                            string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridLoginUserNameFormat, arg);
                            AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                            errors.Add(error);

                            if (isFirst)
                            {
                                this.iFirstErrorCol = 2;
                                this.iFirstErrorRow = gridRow;
                                isFirst = false;
                            }
                        }
                        // ログインパスワード(必須チェック)
                        if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 3]))
                        {
                            // The grid shows one mask character per stored password character, so
                            // this cell is empty only when the stored password is empty.
                            string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, row + 1, Properties.Resources.FtpSettingGridColLoginPasswordText);
                            string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridLoginPasswordFormat, arg);
                            AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                            errors.Add(error);

                            if (isFirst)
                            {
                                this.iFirstErrorCol = 3;
                                this.iFirstErrorRow = gridRow;
                                isFirst = false;
                            }
                        }
                        // 送信ディレクトリ
                        if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 4]))
                        {
                            string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, row + 1, Properties.Resources.FtpSettingGridColDirectryText);
                            string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridDirectryFormat, arg);
                            AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                            errors.Add(error);

                            if (isFirst)
                            {
                                this.iFirstErrorCol = 4;
                                this.iFirstErrorRow = gridRow;
                                isFirst = false;
                            }
                        }
                        // FTPモード
                        if (grdFtpSetting[gridRow, 5] == null || (FtpModeType)grdFtpSetting[gridRow, 5] == FtpModeType.None)
                        {
                            // A missing cell value or the None mode both count as an unset mode.
                            string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, row + 1, Properties.Resources.FtpSettingGridColFtpModeTypeText);
                            string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridFtpModeTypeFormat, arg);
                            AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                            errors.Add(error);

                            if (isFirst)
                            {
                                this.iFirstErrorCol = 5;
                                this.iFirstErrorRow = gridRow;
                                isFirst = false;
                            }
                        }
                    }
                }
            }
            AppCheckResult result = new AppCheckResult(errors);
            if (result.IsError)
            {
                // Focus and the cell cursor are set before the message box, so the user lands on
                // the offending cell when it closes.
                this.grdFtpSetting.Focus();
                this.grdFtpSetting.Col = this.iFirstErrorCol;
                this.grdFtpSetting.Row = this.iFirstErrorRow;

                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 整合性チェック処理です。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckConsistency()
        {
            // Always passes; LeaveForm calls it after storing the new options and would cancel
            // navigation on false.
            return true;
        }
        #endregion
        #endregion

        #region イベント
        #region グリッドイベント
        /// <summary>
        /// グリッドのセル変更時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void grdFtpSetting_SelChange(object sender, EventArgs e)
        {
            // Selection changes decide which of the row buttons can be used.
            this.RedrawButtons();
        }
        #endregion

        #region ボタンイベント
        /// <summary>
        /// 編集ボタンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Clears the application's copy information and refreshes the toolbar before the
            // dialog opens, the same step the move and compact operations take.
            AppManager.GetInstance().CopyDataInfo = null;

            // ツールバーを再描画
            AppManager.GetInstance().RedrawToolBar();

            DataManager.GetInstance();

            // The top selected row becomes the index FtpForm edits; RedrawButtons enables this
            // button only for exactly one selected row inside the array.
            int index = grdFtpSetting.SelectedTopRow - grdFtpSetting.Rows.Fixed;

            using (FtpForm form = new FtpForm())
            {
                form.FtpIndex = index;

                // After OK the grid is rebuilt from FtpDataArray and the page marked changed; a
                // cancelled dialog changes nothing here.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this._isChanged = true;

                    // グリッドを再描画
                    this.RedrawGrid();
                }

            }
        }

        /// <summary>
        /// 削除ボタンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes whole rows, unlike the Delete key and the Clear menu, which blank only the
            // selected cells through DeleteData.
            this.DeleteRowData();
        }
        #region ファイルを送信するボタンのチェック
        /// <summary>
        /// 指定行の必須チェック処理です。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequiredSelectLine()
        {
            // Same field checks as CheckRequired, limited to the top row of the current selection;
            // btnTest_Click calls it after making sure exactly one data row is selected.
            List<AppError> errors = new List<AppError>();

            if (this.grdFtpSetting.Enabled)
            {
                DataManager manager = DataManager.GetInstance();
                FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;

                bool isFirst = true;

                #region 選択行の取得
                CellRange cell = this.grdFtpSetting.Selection;
                int r1 = cell.r1;

                int row;
                int index;

                // The array index is the selection's top row minus one, and gridRow adds
                // Rows.Fixed back, e.g. grid row 4 gives index 3 and, with one header row, gridRow
                // 4.
                row = r1 - 1;
                index = row;
                int gridRow = row + this.grdFtpSetting.Rows.Fixed;

                // An empty slot cannot be tested, so a warning that the row holds no setting
                // replaces the field errors and the test stops.
                if (ftpArray[index] == null)
                {
                    //nullだが表示に残っている場合のエラー
                    CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.FtpSettingCellSettingNoneMessage);
                    error.ShowMessageBox();
                    return false;
                }
                #region 空欄チェック
                if (ftpArray[index] != null)
                {
                    // FTPサーバー名(必須チェック)
                    if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 1]))
                    {
                        string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, index + 1, Properties.Resources.FtpSettingGridColFtpServerNameText);
                        string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridFtpServerNameFormat, arg);
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                        errors.Add(error);

                        if (isFirst)
                        {
                            this.iFirstErrorCol = 1;
                            this.iFirstErrorRow = gridRow;
                            isFirst = false;
                        }
                    }
                    // ログイン名(必須チェック)
                    if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 2]))
                    {
                        string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, index + 1, Properties.Resources.FtpSettingGridColLoginUserNameText);
                        string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridLoginUserNameFormat, arg);
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                        errors.Add(error);

                        if (isFirst)
                        {
                            this.iFirstErrorCol = 2;
                            this.iFirstErrorRow = gridRow;
                            isFirst = false;
                        }
                    }
                    // ログインパスワード(必須チェック)
                    if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 3]))
                    {
                        string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, index + 1, Properties.Resources.FtpSettingGridColLoginPasswordText);
                        string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridLoginPasswordFormat, arg);
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                        errors.Add(error);

                        if (isFirst)
                        {
                            this.iFirstErrorCol = 3;
                            this.iFirstErrorRow = gridRow;
                            isFirst = false;
                        }
                    }
                    // 送信ディレクトリ
                    if (string.IsNullOrEmpty((string)grdFtpSetting[gridRow, 4]))
                    {
                        string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, index + 1, Properties.Resources.FtpSettingGridColDirectryText);
                        string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridDirectryFormat, arg);
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                        errors.Add(error);

                        if (isFirst)
                        {
                            this.iFirstErrorCol = 4;
                            this.iFirstErrorRow = gridRow;
                            isFirst = false;
                        }
                    }
                    // FTPモード
                    if (grdFtpSetting[gridRow, 5] == null || (FtpModeType)grdFtpSetting[gridRow, 5] == FtpModeType.None)
                    {
                        string arg = string.Format("{0}[{1:d2}:{2}]", grdFtpSetting.ItemName, index + 1, Properties.Resources.FtpSettingGridColFtpModeTypeText);
                        string message = string.Format(Properties.Resources.DataRequiredErrorFtpSettingGridFtpModeTypeFormat, arg);
                        AppError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, message);
                        errors.Add(error);

                        if (isFirst)
                        {
                            this.iFirstErrorCol = 5;
                            this.iFirstErrorRow = gridRow;
                            isFirst = false;
                        }
                    }
                }
                #endregion
                #endregion
            }
            AppCheckResult result = new AppCheckResult(errors);
            if (result.IsError)
            {
                this.grdFtpSetting.Focus();
                this.grdFtpSetting.Col = this.iFirstErrorCol;
                this.grdFtpSetting.Row = this.iFirstErrorRow;

                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// テスト送信ボタンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            List<int> l = grdFtpSetting.SelectedRows;
            grdFtpSetting.SelectedRows = l;
            #region 範囲確認
            CellRange cell = this.grdFtpSetting.Selection;

            // An r1 below zero is treated as no selection and only a warning is shown.
            if (cell.r1 < 0)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.FtpSettingCellNoSelectMessage);
                error.ShowMessageBox();
                return;
            }
            // Only a single-row selection can be tested, e.g. r1 = 3 and r2 = 5 shows the
            // multi-select warning.
            if ((cell.r2 - cell.r1) != 0)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.FtpSettingCellMultiSelectMessage);
                error.ShowMessageBox();
                return;
            }

            // Rows outside 1 to 16 are recorded as an assertion in DataManager and the click is
            // ignored without a message.
            if ((cell.r1 < 1) || (cell.r2 > 16))
            {
                AssertInfo info = new AssertInfo("SystemFtpControl", "btnTest_Click", "SelectCellCheck", "Selected cell error");
                DataManager.GetInstance().AddAssertInfo(info);
                return;
            }

            int row;
            int index;

            // index selects the FtpData sent to the worker and numbers the result message as index
            // + 1.
            row = cell.r1;
            index = row - 1;
            #endregion

            //gridの必須チェック
            if (!this.CheckRequiredSelectLine())
                return;

            DataManager manager = DataManager.GetInstance();

            // Once false, the next pass shows the connection dialog even when connection settings
            // are already enabled.
            bool resend_try = true;

            // コネクト時設定データが未設定の場合は、接続設定画面を表示して、ここで接続してみる
            while (true)
            {
                // The connection dialog appears when no connection settings are enabled yet or
                // after a rejected login the user chose to retry; cancelling it ends the test.
                if (!manager.AttachedData.ConnectSettingData.BEnabled || !resend_try)
                {
                    using (ConnectSettingForm form = new ConnectSettingForm())
                    {
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }

                // コネクト時設定データ格納情報
                ConnectSettingData connectSettingData = manager.AttachedData.ConnectSettingData;

                // ワーカー用情報構造体
                ValidateWorkerInstraction instraction = new ValidateWorkerInstraction();

                // コネクト時設定格納情報構造体に値を設定
                instraction.unitConnectType = connectSettingData.UnitConnectType;

                instraction.ipAdress = connectSettingData.IpAddress;

                instraction.bCertify = connectSettingData.BCertify;

                instraction.strUserName = connectSettingData.StrUserName;

                instraction.strPassword = connectSettingData.StrPassword;

                // セル情報から，FTPデータを取得し，セットする
                instraction.ftpData = manager.SettingData.SystemSettingData.FtpDataArray[index];

                // The worker runs while the modal wait form blocks this method. Its completion
                // handler runs on the UI thread within ShowDialog's message loop, stores
                // validateWorkerResult and closes the form, so the checks below see the new
                // result.
                ValidateWorker.RunWorkerAsync(instraction);

                this.waitForm.lblStatus.Text = Properties.Resources.NowFiltTransferTestPleaseWaitFTPSettingMessage;
                this.waitForm.ShowDialog(this);

                // The first flag found decides the outcome, and each branch ends the loop except a
                // rejected user or password the user wants to retry.
                if (this.validateWorkerResult.bError)
                {
                    // bError is always paired with the exception that caused it, so ex is set
                    // here.
                    UnitManageClientException ex = this.validateWorkerResult.unitManageClientException;
                    // For an invalid user or password, Yes loops back with resend_try false so the
                    // connection dialog is shown again; No ends the test.
                    if (ex.ErrorCode == UnitManageClientError.INVALID_USER || ex.ErrorCode == UnitManageClientError.INVALID_PASSWORD)
                    {
                        CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format("{0}\r\n{1}\r\n{2}", Properties.Resources.UmceInvalidUserMessage, Properties.Resources.FailToSendFileMessage, Properties.Resources.DoYouOpenConnectSettingFormAgainMessage));
                        if (err.ShowMessageBox(this, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            break;
                        }
                        resend_try = false;
                        continue;
                    }
                    else
                    {
                        // Any other client error is turned into text by UmceErrorCode2ErrorMessage
                        // and ends the test.
                        CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format("{0}\r\n{1}", UmceErrorCode2ErrorMessage(ex.ErrorCode), Properties.Resources.FailToSendFileMessage));
                        error.ShowMessageBox();
                    }
                    break;
                }
                if (this.validateWorkerResult.bModelNameCheckError == true)
                {
                    // エラーメッセージを表示
                    CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.OnlineSupportModelErrorMessage);
                    error.ShowMessageBox();
                    break;
                }
                if (this.validateWorkerResult.bVersionCheckError == true)
                {
                    // エラーメッセージを表示
                    CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.UnitSupportVersionErrorMessage);
                    error.ShowMessageBox();

                    break;
                }
                // Authentication was configured but the unit answered without it: the user is
                // warned and the stored credentials and certify flag are cleared, then the test
                // result is still reported below.
                if (manager.AttachedData.ConnectSettingData.BCertify && this.validateWorkerResult.bUnnecessaryAuthentication)
                {
                    // エラーメッセージを表示
                    CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.UnnecessaryAuthenticationMessage);
                    error.ShowMessageBox();

                    manager.AttachedData.ConnectSettingData.BCertify = false;
                    manager.AttachedData.ConnectSettingData.StrUserName = null;
                    manager.AttachedData.ConnectSettingData.StrPassword = null;
                }
                // The status bar is refreshed because the connection settings may just have
                // changed.
                AppManager.GetInstance().RedrawStatusBar();


                string message;
                // Messages number the row from 1, e.g. index 0 is reported as setting 1.
                int cell_no = index + 1;
                // retCode 0 is the only value reported as success.
                if (this.validateWorkerResult.retCode ==  0)
                {
                    message = string.Format(Properties.Resources.FtpSettingValidateOkMessage, cell_no);
                }
                else
                {
                    message = string.Format(Properties.Resources.FtpSettingValidateNgMessage, cell_no);                
                }
                AppError validateResultError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
                validateResultError.ShowMessageBox();

                break;
            }
        }

        /// <summary>
        /// 上へボタンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Moves each selected row one place up by swapping array entries; RedrawButtons
            // disables this button when any selected row is at index 0, so row - 1 stays in range.
            List<int> IntList = grdFtpSetting.SelectedRows;

            // Rows are processed in list order; for an ascending list a block moves as one, e.g.
            // entries A,B,C at indexes 0,1,2 with 1 and 2 selected become B,A,C and then B,C,A.
            for (int i = 0; i < IntList.Count; i++)
            {
                int row = IntList[i] - this.grdFtpSetting.Rows.Fixed;

                DataManager manager = DataManager.GetInstance();
                FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;

                AppUtil.Swap<FtpData>(ref ftpArray[row], ref ftpArray[row - 1]);

                // Both swapped indexes are reported old to new, in each direction, through
                // ReplaceFtpDataIndex.
                Dictionary<int, int> changiesRow = new Dictionary<int, int>();
                changiesRow.Add(row, row - 1);
                changiesRow.Add(row - 1, row);

                DataManager.ReplaceFtpDataIndex(changiesRow);

                // The selection follows the moved rows, so repeated clicks keep moving the same
                // entries.
                IntList[i] = IntList[i] - 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;

            // ツールバーを再描画
            AppManager.GetInstance().RedrawToolBar();

            // グリッドを再描画
            this.RedrawGrid();

            this._isChanged = true;

            // Selection is restored after RedrawGrid has rebuilt the cells.
            this.grdFtpSetting.SelectedRows = IntList;

            this.RedrawButtons();
        }

        /// <summary>
        /// 下へボタンクリック時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<int> IntList = grdFtpSetting.SelectedRows;

            // Walks the list from its end so the row furthest down moves first, e.g. A,B,C at
            // 0,1,2 with 0 and 1 selected become A,C,B and then C,A,B; RedrawButtons keeps this
            // button disabled when any selected row is the last index.
            for (int i = IntList.Count - 1; i >= 0; i--)
            {
                int row = IntList[i] - this.grdFtpSetting.Rows.Fixed;

                DataManager manager = DataManager.GetInstance();
                FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;

                AppUtil.Swap<FtpData>(ref ftpArray[row], ref ftpArray[row + 1]);

                Dictionary<int, int> changiesRow = new Dictionary<int, int>();
                changiesRow.Add(row, row + 1);
                changiesRow.Add(row + 1, row);

                DataManager.ReplaceFtpDataIndex(changiesRow);

                IntList[i] = IntList[i] + 1;
            }

            AppManager.GetInstance().CopyDataInfo = null;

            // ツールバーを再描画
            AppManager.GetInstance().RedrawToolBar();

            // グリッドを再描画
            this.RedrawGrid();

            this._isChanged = true;

            this.grdFtpSetting.SelectedRows = IntList;

            this.RedrawButtons();
        }
        #endregion

        #region コントロールイベント
        /// <summary>
        /// 入力内容変更時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // Warns when chkResend is the sender and ends up checked after loading; unchecking
            // raises no message.
            if (this.isLoaded && sender == chkResend && chkResend.Checked)
            {
                CtrlError error = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.FtpResendCheckedMessage);
                error.ShowMessageBox();
            }
            // The sender is passed on so that only the controls depending on it are refreshed.
            this.RedrawControls(sender);
            // Shared by the buffer box, both check boxes and the grid's ChangeEdit, so any of them
            // marks the page edited.
            this._isChanged = true;
        }
        #endregion

        #endregion

        #region 画面描画関連
        /// <summary>
        /// グリッドを再描画します。
        /// </summary>
        private void RedrawGrid()
        {
            // SetValue raises CellChanged; while the lock is set grdFtpSetting_CellChanged returns
            // at once, so redrawing never feeds back into the array.
            this.isGridLocked = true;

            DataManager manager = DataManager.GetInstance();
            FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;

            // Every array slot is written, so nothing from earlier content survives; an empty slot
            // shows only its number, blank text cells and mode 0.
            for (int row = 0; row < ftpArray.Length; row++)
            {
                int gridRow = row + this.grdFtpSetting.Rows.Fixed;

                if (ftpArray[row] == null)
                {
                    string no = string.Format(Properties.Resources.FtpDataNoFormat, row + 1);

                    this.grdFtpSetting.SetValue(gridRow, 0, no);
                    this.grdFtpSetting.SetValue(gridRow, 1, "");
                    this.grdFtpSetting.SetValue(gridRow, 2, "");
                    this.grdFtpSetting.SetValue(gridRow, 3, "");
                    this.grdFtpSetting.SetValue(gridRow, 4, "");
                    this.grdFtpSetting.SetValue(gridRow, 5, 0);
                }
                else
                {
                    string no = string.Format(Properties.Resources.FtpDataNoFormat, row + 1);

                    this.grdFtpSetting.SetValue(gridRow, 0, no);
                    this.grdFtpSetting.SetValue(gridRow, 1, ftpArray[row].StrFtpServerName);
                    this.grdFtpSetting.SetValue(gridRow, 2, ftpArray[row].StrLoginUserName);

                    // パスワード
                    StringBuilder passWord = new StringBuilder();
                    // The password itself is never shown; the cell gets one PasswordChar per
                    // stored character, e.g. a 6-character password shows 6 mask characters, which
                    // is why copying blanks this column.
                    for (int index = 0; index < ftpArray[row].StrLoginPassword.Length; index++)
                    {
                        passWord.Append(Properties.Resources.PasswordChar);
                    }
                    this.grdFtpSetting.SetValue(gridRow, 3, passWord.ToString());

                    this.grdFtpSetting.SetValue(gridRow, 4, ftpArray[row].StrDirectry);
                    // Written as an sbyte so the column's DataMap can display the mode text.
                    this.grdFtpSetting.SetValue(gridRow, 5, (sbyte)(int)ftpArray[row].FtpModeType);
                }
            }

            this.RedrawButtons();

            this.isGridLocked = false;
        }

        /// <summary>
        /// ボタン状態を再描画します。
        /// </summary>
        private void RedrawButtons()
        {
            DataManager manager = DataManager.GetInstance();
            FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;

            // row is the array index of the topmost selected row; Edit and Test need exactly one
            // selected row whose index lies inside the array.
            int row = grdFtpSetting.SelectedTopRow - this.grdFtpSetting.Rows.Fixed;

            List<int> IntLest = grdFtpSetting.SelectedRows;
            this.btnEdit.Enabled = ((IntLest.Count == 1) && (row >= 0 && row < ftpArray.Length));
            // Delete, Up and Down start enabled for any selection, and the loop then switches them
            // off for rows that cannot take part.
            this.btnDelete.Enabled = (IntLest.Count > 0);
            this.btnTest.Enabled = ((IntLest.Count == 1) && (row >= 0 && row < ftpArray.Length));
            this.btnUp.Enabled = (IntLest.Count > 0);
            this.btnDown.Enabled = (IntLest.Count > 0);

            // With an array of 16: selecting indexes 0 and 5 disables Up, since index 0 has no row
            // above; selecting 15 disables Down, since 15 >= 16 - 1. An index outside the array,
            // such as a selected header row, disables all three.
            for (int i = 0; i < IntLest.Count; i++)
            {
                row = IntLest[i] - this.grdFtpSetting.Rows.Fixed;

                if (row < 0 || row >= ftpArray.Length)
                {
                    this.btnDelete.Enabled = false;
                }
                if (row < 1 || row >= ftpArray.Length)
                {
                    this.btnUp.Enabled = false;
                }
                if (row < 0 || row >= ftpArray.Length - 1)
                {
                    this.btnDown.Enabled = false;
                }
            }
        }
        /// <summary>
        /// グリッドのセルが離れる時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void grdFtpSetting_LeaveCell(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// コントロールを再描画する時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        private void RedrawControls(object sender)
        {
            // Null refreshes everything by starting the chain at chkResend and then updating the
            // labels.
            if (sender == null)
            {
                this.RedrawControls(chkResend);
                this.RedrawLabels(null);
            }
            // The chain runs chkResend, then txtResendBuffer, then the capacity text, so changing
            // any earlier link refreshes the later ones.
            if (sender == chkResend)
            {
                if (chkResend.Checked)
                {
                    this.txtResendBuffer.Enabled = true;
                }
                else
                {
                    this.txtResendBuffer.Enabled = false;
                }
                this.RedrawControls(this.txtResendBuffer);
            }
            if (sender == this.txtResendBuffer)
            {
                this.RedrawLabels(txtResendCapacity);
            }
        }

        /// <summary>
        /// FTP設定[グリッド][右クリックメニュー]設定のコピーメニューが使用可能かを返します。
        /// </summary>
        /// <returns>コピーメニューの使用可否</returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy is always offered; the menu, key and toolbar paths still ask before copying.
            return true;
        }

        /// <summary>
        /// FTP設定[グリッド][右クリックメニュー]設定の貼り付けメニューが使用可能かを返します。
        /// </summary>
        /// <returns>貼り付けメニューの使用可否</returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            // Paste is offered only when the clipboard holds non-empty text; presence is tested
            // with the Text format and the content read as UnicodeText.
            IDataObject iData = Clipboard.GetDataObject();

            if (iData != null && iData.GetDataPresent(DataFormats.Text))
            {
                string text = (string)iData.GetData(DataFormats.UnicodeText);
                if (!string.IsNullOrEmpty(text))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// FTP設定[グリッド][右クリックメニュー]設定の上定メニューが使用可能かを返します。
        /// </summary>
        /// <returns>上定メニューの使用可否</returns>
        public override bool IsMenuUpperSettingEnabled()
        {
            // Always enabled; MenuUpperSetting asks first regardless.
            return true;
        }

        /// <summary>
        /// FTP設定[グリッド][右クリックメニュー]設定のコピーメニュー選択時の処理を実行します。
        /// </summary>
        public override void MenuCopySetting()
        {
            if (!this.IsMenuCopySettingEnabled())
            {
                return;
            }

            // The text comes from the grid cells, so the password column holds only mask
            // characters and is blanked before copying; the copied text carries no password.
            string[][] text = this.GetSelectedCellText();

            // rows and cols match the dimensions of text, because GetSelectedCellText builds it
            // from the same SelRowList and SelColList.
            FlexGridSelectedInfo selectedInfo = this.grdFtpSetting.GetSelectedCellInfo();
            List<int> rows = selectedInfo.SelRowList;
            List<int> cols = selectedInfo.SelColList;

            // クリップボードを格納しない場所を初期化
            for (int row = 0; row < rows.Count; row++)
            {
                for (int col = 0; col < cols.Count; col++)
                {
                    int iCol = cols[col];
                    if (iCol == 3)  // パスワードはクリア
                    {
                        text[row][col] = string.Empty;
                    }
                }
            }

            // AppUtil turns the jagged array into clipboard text; GetClipboardDataArray splits it
            // back on paste.
            string textData = AppUtil.GetClipboardDataText(text);
            bool result = false;
            // SetData throws ExternalException when the clipboard cannot be opened; the copy is
            // then dropped without a message and the toolbar is not redrawn.
            try
            {
                Clipboard.SetData(DataFormats.Text, textData);
                result = true;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }

            if (!result)
            {
                return;
            }

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// FTP設定[グリッド][右クリックメニュー]設定の貼り付けメニュー選択時の処理を実行します。
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!this.IsMenuPasteSettingEnabled())
            {
                return;
            }

            // Focus returns to the grid when an in-cell editor is active, before the clipboard
            // data is applied.
            if (this.grdFtpSetting.Editor != null)
            {
                this.grdFtpSetting.Focus();
            }

            IDataObject iData = Clipboard.GetDataObject();

            if (iData == null || !iData.GetDataPresent(DataFormats.Text))
            {
                return;
            }
            string text = (string)iData.GetData(DataFormats.UnicodeText);
            string[][] textArray = AppUtil.GetClipboardDataArray(text);

            bool isChange = false;

            // PasteSetting writes accepted cells straight into FtpDataArray and stops at the first
            // rejected cell, so the grid is redrawn and the changed flag set even when an error
            // follows.
            DataManagerCheckResult result = this.PasteSetting(textArray, ref isChange);

            this.RedrawGrid();

            if (isChange)
            {
                this._isChanged = true;
            }
            this.RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();

            // The error carries the grid cell that stopped the paste; selecting it before the
            // message shows the user where to correct.
            if (result.IsError && result.ErrorList[0] is PasteSettingCheckError)
            {
                PasteSettingCheckError pasteError = (PasteSettingCheckError)result.ErrorList[0];
                this.grdFtpSetting.Row = pasteError.Row;
                this.grdFtpSetting.Col = pasteError.Col;
                this.grdFtpSetting.RowSel = pasteError.Row;
                this.grdFtpSetting.ColSel = pasteError.Col;
                result.ShowMessageBox(CLASS_CODE, 0);
            }
        }

        /// <summary>
        /// FTP設定[グリッド][右クリックメニュー]設定の上定メニュー選択時の処理を実行します。
        /// </summary>
        public override void MenuUpperSetting()
        {
            if (!this.IsMenuUpperSettingEnabled())
            {
                return;
            }

            // Compacts the table: configured entries move to the front in their current order and
            // empty slots end up at the back, e.g. entries at indexes 1, 4 and 7 move to 0, 1 and
            // 2.
            Dictionary<int, int> changiesRow = new Dictionary<int, int>();
            DataManager manager = DataManager.GetInstance();
            FtpData[] ftpArray = manager.SettingData.SystemSettingData.FtpDataArray;
            FtpData[] newFtpArray = new FtpData[ftpArray.Length];

            int index = 0;
            for (int row = 0; row < ftpArray.Length; row++)
            {
                if (ftpArray[row] != null)
                {
                    // Every kept entry is reported, including those whose index stays the same;
                    // the example above gives {1:0, 4:1, 7:2}.
                    changiesRow.Add(row, index);
                    newFtpArray[index] = ftpArray[row];
                    index++;
                }
            }
            DataManager.ReplaceFtpDataIndex(changiesRow);

            // A new array of the same length replaces the old one in a single assignment.
            manager.SettingData.SystemSettingData.FtpDataArray = newFtpArray;

            AppManager.GetInstance().CopyDataInfo = null;

            // ツールバーを再描画
            AppManager.GetInstance().RedrawToolBar();

            // グリッドを再描画
            this.RedrawGrid();

            this._isChanged = true;

            // The cursor moves to the first data row after compaction.
            this.grdFtpSetting.Row = grdFtpSetting.Rows.Fixed;

            // ボタン状態を再描画
            this.RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// HSDLUtilBaseのエラーコードメッセージ作成メソッド
        /// </summary>
        /// <param name="unitManageClientError">エラーコード</param>
        /// <returns>エラーメッセージ</returns>
        private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
        {
            string errMessage;
            // Each listed client error code has its own resource message; any code not listed
            // falls to the unknown-error text.
            switch (unitManageClientError)
            {
                case UnitManageClientError.TIMEOUT:
                    errMessage = Properties.Resources.UmceTimeoutMessage;
                    break;

                case UnitManageClientError.IO_ERROR:
                    errMessage = Properties.Resources.UmceIoErrorMessage;
                    break;

                case UnitManageClientError.INVALID_USER:
                    errMessage = Properties.Resources.UmceInvalidUserMessage;
                    break;

                case UnitManageClientError.INVALID_PASSWORD:
                    errMessage = Properties.Resources.UmceInvalidPasswordMessage;
                    break;

                case UnitManageClientError.CONNECT_OVER:
                    errMessage = Properties.Resources.UmceConnectOverMessage;
                    break;

                case UnitManageClientError.UNIT_NOT_FOUND:
                    errMessage = Properties.Resources.UmceUnitNotFoundMessage;
                    break;

                case UnitManageClientError.MANY_UNIT_FOUND:
                    errMessage = Properties.Resources.UmceManyUnitFoundMessage;
                    break;

                case UnitManageClientError.CONNECT_ALREADY:
                    errMessage = Properties.Resources.UmceConnectAlreadyMessage;
                    break;

                case UnitManageClientError.CONNECT_REFUSED:
                    errMessage = Properties.Resources.UmceConnectRefusedMessage;
                    break;

                case UnitManageClientError.CONNECT_UNIT_ERROR:
                    errMessage = Properties.Resources.UmceConnectUnitErrorMessage;
                    break;

                case UnitManageClientError.DISCONNECTED:
                    errMessage = Properties.Resources.UmceDisconnectedMessage;
                    break;

                case UnitManageClientError.ABORTED_BY_PEER:
                    errMessage = Properties.Resources.UmceAbortedByPeerMessage;
                    break;

                case UnitManageClientError.INVALID_REQUEST:
                    errMessage = Properties.Resources.UmceInvalidRequestMessage;
                    break;

                case UnitManageClientError.INVALID_RESPONSE:
                    errMessage = Properties.Resources.UmceInvalidResponseMessage;
                    break;

                default:
                    errMessage = Properties.Resources.UmceUnknownErrorMessage;
                    break;
            }
            return errMessage;
        }

        private void ValidateWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread gets the application's UI culture so resource texts produced on it
            // match the rest of the application.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

            // テスト送信結果
            ValidateResult validateResult = null;

            // ワーカー結果
            ValidateWorkerResult validateWorkerResult = new ValidateWorkerResult();

            // ワーカー用情報構造体
            ValidateWorkerInstraction instraction = (ValidateWorkerInstraction)e.Argument;

            UnitConnectType unitConnectType = instraction.unitConnectType;

            IPAddress ipAddress = instraction.ipAdress;
            bool bCertify = instraction.bCertify;
            string strUserName = instraction.strUserName;
            string strPassword = instraction.strPassword;

            // セル情報から，FTPデータを取得し，セットする
            FtpData ftpData = instraction.ftpData;

            // 認証無し再接続可フラグ
            bool bCanDoNonAuthentication = true;

            DataManager manager = DataManager.GetInstance();

            // コネクト時設定データ格納情報
            ConnectSettingData connectSettingData = manager.AttachedData.ConnectSettingData;

            // 画面の内容を使用してSettingValidateクラスをインスタンス化する
            SettingValidate sv = new SettingValidate(unitConnectType, ipAddress, bCertify, strUserName, strPassword);

            // Stays 0 unless a version query succeeds; only a value above 1 stops the test.
            uint unitVersion = 0;

            try
            {
                // With authentication configured, the version is first queried without
                // credentials. If the unit rejects that as an invalid user, authentication is
                // really needed: bCanDoNonAuthentication becomes false and the query is repeated
                // with the configured credentials. Any other error ends the run with bError.
                if (connectSettingData.BCertify)
                {
                    // 認証無しでインスタンス化しバージョン情報を取得
                    SettingValidate sv_nonAuth = new SettingValidate(unitConnectType, ipAddress, bCertify, null, null);
                    try
                    {
                        unitVersion = sv_nonAuth.getUnitVersion();
                    }
                    catch (UnitManageClientException ex)
                    {
                        if (ex.ErrorCode == UnitManageClientError.INVALID_USER)
                        {
                            bCanDoNonAuthentication = false;

                            // 画面の内容を使用してSettingValidateクラスをインスタンス化する
                            unitVersion = sv.getUnitVersion();
                        }
                        else
                        {
                            // バージョン情報取得時の接続エラーは通常のエラー処理
                            validateWorkerResult.bError = true;
                            validateWorkerResult.unitManageClientException = ex;
                            validateWorkerResult.bVersionCheckError = false;
                            validateWorkerResult.retCode = 0;
                            validateWorkerResult.bUnnecessaryAuthentication = false;

                            e.Result = validateWorkerResult;
                            return;
                        }
                    }
                }
                else
                {
                    // Without authentication the version query uses the configured settings
                    // directly, and bCanDoNonAuthentication stays true.
                    unitVersion = sv.getUnitVersion();
                }

                // 型名チェック
                AppCheckResult error = CtrlUtil.CheckModelName(unitConnectType, ipAddress, bCertify, strUserName, strPassword);
                // A model-name failure is reported through bModelNameCheckError rather than
                // bError, so the UI shows the supported-model message and skips the test.
                if (error.IsError == true)
                {
                    validateWorkerResult.bError = false;
                    validateWorkerResult.unitManageClientException = null;
                    validateWorkerResult.bModelNameCheckError = true;
                    validateWorkerResult.bVersionCheckError = false;
                    validateWorkerResult.retCode = 0;
                    validateWorkerResult.bUnnecessaryAuthentication = false;

                    e.Result = validateWorkerResult;
                    return;
                }

            }
            catch (UnitManageClientException ex)
            {
                // エラーフラグ－セット
                validateWorkerResult.bError = true;

                // エラー例外をセット
                validateWorkerResult.unitManageClientException = ex;

                // Exceptions from the credentialed version query or from the model check land here
                // and end the run with bError.
                validateWorkerResult.bVersionCheckError = false;

                validateWorkerResult.retCode = 0;

                validateWorkerResult.bUnnecessaryAuthentication = false;

                e.Result = validateWorkerResult;
                return;
            }

            // Checked after the model check: a unit version above 1 stops the test, e.g. version 2
            // returns bVersionCheckError with retCode 0.
            if (unitVersion > 1)
            {
                // バージョンチェックエラーフラグ－セット

                validateWorkerResult.bError = false;

                validateWorkerResult.unitManageClientException = null;

                validateWorkerResult.bVersionCheckError = true;

                validateWorkerResult.retCode = 0;

                validateWorkerResult.bUnnecessaryAuthentication = bCanDoNonAuthentication;

                e.Result = validateWorkerResult;
                return;
            }

            try
            {
                // The actual test for the row's FtpData; a client error here ends the run with
                // bError like the earlier steps.
                validateResult = sv.FtpSettingValidate(ftpData);
            }
            catch (UnitManageClientException ex)
            {
                // エラーフラグ－セット
                validateWorkerResult.bError = true;

                // エラー例外をセット
                validateWorkerResult.unitManageClientException = ex;

                validateWorkerResult.bVersionCheckError = false;

                validateWorkerResult.retCode = 0;

                validateWorkerResult.bUnnecessaryAuthentication = false;

                e.Result = validateWorkerResult;
                return;
            }

            // テスト送信結果をセット

            validateWorkerResult.bError = false;

            validateWorkerResult.unitManageClientException = null;

            validateWorkerResult.bVersionCheckError = false;

            // Success path: RetCode from the unit decides OK or NG, and bUnnecessaryAuthentication
            // reports whether the query without credentials succeeded.
            validateWorkerResult.retCode = validateResult.RetCode;

            validateWorkerResult.bUnnecessaryAuthentication = bCanDoNonAuthentication;

            e.Result = validateWorkerResult;
        }

        private void ValidateWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread; e.Result is the struct DoWork stored, and closing the wait
            // form lets btnTest_Click continue after its ShowDialog.
            ValidateWorkerResult result = (ValidateWorkerResult)e.Result;

            this.validateWorkerResult = result;

            this.waitForm.Close();
        }
        #endregion

        #region グリッドイベント
        /// <summary>
        /// グリッドでキーダウン処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void grdFtpSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key blanks the selected cells through DeleteData, and only when the
            // Delete button is visible and enabled; Ctrl+C and Ctrl+V pass the same checks as the
            // context menu.
            if (e.KeyCode == Keys.Delete)
            {
                if (this.btnDelete.Visible && this.btnDelete.Enabled)
                {
                    this.DeleteData();
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                if (this.IsMenuCopySettingEnabled())
                {
                    this.MenuCopySetting();
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                if (this.IsMenuPasteSettingEnabled())
                {
                    this.MenuPasteSetting();
                }
            }
        }
        #endregion

        #region コンテキストメニューイベント
        /// <summary>
        /// コンテキストメニューが開かれた時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items are enabled each time the menu opens, so clipboard content and the current
            // selection are judged at that moment.
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = (this.btnDelete.Visible && this.btnDelete.Enabled);
        }

        /// <summary>
        /// 設定のコピーメニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled())
            {
                this.MenuCopySetting();

                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 設定の貼り付けメニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// クリアメニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void contextMenuClear_Click(object sender, EventArgs e)
        {
            // Clear blanks the selected cells and removes rows that become empty, while the Delete
            // item removes whole selected rows through btnDelete_Click.
            if (this.btnDelete.Visible && this.btnDelete.Enabled)
            {
                this.DeleteData();
            }
        }

        /// <summary>
        /// Del(コード)メニュー選択時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            this.btnDelete_Click(sender, e);
        }
        #endregion

        #region 貼り付け データをオブジェクトに貼り付け

        /// <summary>
        /// アプリケーションマネージャのデータを貼り付けます
        /// </summary>
        /// <param name="textArray">文字列配列</param>
        /// <param name="isDataChanged">データ変更フラグ</param>
        /// <returns>チェック結果</returns>
        private DataManagerCheckResult PasteSetting(string[][] textArray, ref bool isDataChanged)
        {
            // Temporary text boxes supply the same KeyCheck and CheckText rules and maximum
            // lengths as the grid editors, without touching the grid's own editors.
            CustomCharTextBox serverName = new CustomCharTextBox();
            serverName.MaxLength = 64;
            CustomUserNameTextBox userName = new CustomUserNameTextBox();
            userName.MaxLength = 32;
            CustomPasswordTextBox password = new CustomPasswordTextBox();
            password.MaxLength = 16;
            CustomDirectoryTextBox directory = new CustomDirectoryTextBox();
            directory.MaxLength = 64;

            DataManager manager = DataManager.GetInstance();
            FtpData[] ftpArrary = manager.SettingData.SystemSettingData.FtpDataArray;

            // Target cells come from PasteRowList and PasteColList; the clipboard array is walked
            // in parallel and anything beyond either list is dropped, e.g. three clipboard rows
            // with two target rows paste only the first two.
            FlexGridSelectedInfo selectedInfo = this.grdFtpSetting.GetSelectedCellInfo();
            List<int> rows = selectedInfo.PasteRowList;
            List<int> cols = selectedInfo.PasteColList;

            for (int row = 0; row < textArray.Length; row++)
            {
                if (row >= rows.Count)
                {
                    break;
                }

                int gridRow = rows[row];

                int index = gridRow - this.grdFtpSetting.Rows.Fixed;

                // An index outside the array ends the whole paste rather than skipping the row.
                if (index < 0 || index >= ftpArrary.Length)
                {
                    break;
                }

                for (int col = 0; col < textArray[row].Length; col++)
                {
                    if (col >= cols.Count)
                    {
                        break;
                    }

                    int gridCol = cols[col];

                    string text = textArray[row][col];

                    // Each cell works on its own copy: an existing entry is cloned, or a new one
                    // created for non-empty text, so a rejected cell leaves that entry as it was
                    // while cells accepted earlier stay stored.
                    FtpData data = null;

                    // 選択した行の設定
                    if (ftpArrary[index] == null)
                    {
                        // Empty text over an empty slot needs nothing.
                        if (text != string.Empty)
                        {
                            // 選択した行にデータがない場合にテキストが入力された場合
                            data = new FtpData();
                        }
                        else
                        {
                            // 選択した行にデータがなく、
                            // テキストが空白の場合
                            continue;
                        }
                    }
                    else
                    {
                        data = (FtpData)ftpArrary[index].Clone();
                    }

                    // Blanking a field of an existing entry first asks DataManager whether the
                    // entry may be removed; if not, the paste stops here.
                    if (ftpArrary[index] != null && text == string.Empty)
                    {
                        // 選択した行にデータがあり、テキストが空白の場合
                        AppCheckResult result = DataManager.CheckDeleteFtpDataIndex(new List<int>() { index });
                        if (result.IsError)
                        {
                            string title = result.ErrorList[0].ErrorTitle;
                            // The generic title is replaced with a resource text naming the check
                            // that blocked the removal: logging, event, report or ExEvent.
                            if (result.ErrorList[0] is DeleteFtpDataIndexCheckLoggingError)
                            {
                                title = Properties.Resources.DeleteFtpDataCheckLoggingError;
                            }
                            if (result.ErrorList[0] is DeleteFtpDataIndexCheckEventError)
                            {
                                title = Properties.Resources.DeleteFtpDataCheckEventError;
                            }
                            else if (result.ErrorList[0] is DeleteFtpDataIndexCheckReportError)
                            {
                                title = Properties.Resources.DeleteFtpDataCheckReportError;
                            }
                            else if (result.ErrorList[0] is DeleteFtpDataIndexCheckExEventError)
                            {
                                title = Properties.Resources.DeleteFtpDataCheckExEventError;
                            }

                            // The error keeps gridRow and gridCol so the caller can select the
                            // failing cell.
                            AppError error = new PasteSettingCheckError(title, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0));
                            return new DataManagerCheckResult(error);
                        }
                    }

                    // FTPサーバー名
                    if (gridCol == 1)
                    {
                        // Blank over blank is skipped; other text passes three checks in order:
                        // allowed keys (KeyCheck), byte length, then the editor's own CheckText.
                        if (data.StrFtpServerName == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        string itemName = Properties.Resources.PasteSettingFtpSettingGridColFtpServerNameText;
                        int maxLength = 64;

                        if (!serverName.KeyCheck(text))
                        {
                            string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // The limit counts bytes from AppUtil.GetTextBytesLength rather than
                        // characters, e.g. server name text of 65 bytes is rejected.
                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        AppCheckResult checkResult = serverName.CheckText(text);
                        if (checkResult.IsError)
                        {
                            string title = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(title, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        data.StrFtpServerName = text;
                        isDataChanged = true;
                    }
                    // 接続先ユーザー名
                    else if (gridCol == 2)
                    {
                        if (data.StrLoginUserName == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        string itemName = Properties.Resources.PasteSettingFtpSettingGridColLoginUserNameText;
                        // User name limit is 32 bytes, matching the editor's MaxLength.
                        int maxLength = 32;

                        if (!userName.KeyCheck(text))
                        {
                            string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        AppCheckResult checkResult = userName.CheckText(text);
                        if (checkResult.IsError)
                        {
                            string title = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(title, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        data.StrLoginUserName = text;
                        isDataChanged = true;
                    }
                    // 接続先パスワード
                    else if (gridCol == 3)
                    {
                        if (data.StrLoginPassword == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        string itemName = Properties.Resources.PasteSettingFtpSettingGridColLoginPasswordText;
                        // Password limit is 16 bytes, matching the password editor.
                        int maxLength = 16;

                        if (!password.KeyCheck(text))
                        {
                            string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        AppCheckResult checkResult = password.CheckText(text);
                        if (checkResult.IsError)
                        {
                            string title = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(title, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        data.StrLoginPassword = text;
                        isDataChanged = true;
                    }
                    // 送信ディレクトリ
                    else if (gridCol == 4)
                    {
                        if (data.StrDirectry == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        string itemName = Properties.Resources.PasteSettingFtpSettingGridColDirectryText;
                        // Directory limit is 64 bytes.
                        int maxLength = 64;

                        if (!directory.KeyCheck(text))
                        {
                            string message = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string message = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        AppCheckResult checkResult = directory.CheckText(text);
                        if (checkResult.IsError)
                        {
                            string title = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(title, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        data.StrDirectry = text;
                        isDataChanged = true;
                    }
                    // FTPモード
                    else if (gridCol == 5)
                    {
                        // The text must equal one of the three display texts; pasting the None
                        // text sets the mode to None.
                        if (data.FtpModeType == FtpModeType.None && text == string.Empty)
                        {
                            continue;
                        }

                        string itemName = Properties.Resources.PasteSettingFtpSettingGridColFtpModeTypeText;
                        SortedList<sbyte, string> modelList = new SortedList<sbyte, string>();
                        modelList.Add((sbyte)FtpModeType.None, Properties.Resources.FtpModeTypeNoneText);
                        modelList.Add((sbyte)FtpModeType.Port, Properties.Resources.FtpModeTypePortText);
                        modelList.Add((sbyte)FtpModeType.Passive, Properties.Resources.FtpModeTypePassiveText);

                        // IndexOfValue finds the position of the text, and Keys at that position
                        // gives the sbyte value, e.g. the Port text yields the Port value.
                        int modelIndex = modelList.IndexOfValue(text);
                        if (modelIndex == -1)
                        {
                            string message = string.Format(Properties.Resources.PasteSettingComboBoxCheckErrorFormat, itemName);
                            return new DataManagerCheckResult(new PasteSettingCheckError(message, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        data.FtpModeType = (FtpModeType)modelList.Keys[modelIndex];
                        isDataChanged = true;
                    }

                    // After the update, an entry with all four texts empty and mode None holds no
                    // setting: it is removed, set to null and reported as index to -1, if
                    // DataManager allows it.
                    if (string.IsNullOrEmpty(data.StrFtpServerName)
                        && string.IsNullOrEmpty(data.StrLoginUserName)
                        && string.IsNullOrEmpty(data.StrLoginPassword)
                        && string.IsNullOrEmpty(data.StrDirectry)
                        && data.FtpModeType == FtpModeType.None)
                    {
                        AppCheckResult r = DataManager.CheckDeleteFtpDataIndex(new List<int> { index });
                        if (r.IsError)
                        {
                            string title = r.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(title, gridRow, gridCol, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        data = null;
                        DataManager.ReplaceFtpDataIndex(new Dictionary<int, int> { { index, -1 } });
                    }

                    // FTPデータの設定
                    ftpArrary[index] = data;
                }
            }
            return new DataManagerCheckResult();
        }
        #endregion

        #region グリッド イベント
        /// <summary>
        /// グリッドのセル変更時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントの引数</param>
        private void grdFtpSetting_CellChanged(object sender, RowColEventArgs e)
        {
            // Ignores writes made by RedrawGrid and DeleteRowData while the lock is set.
            if (this.isGridLocked)
            {
                return;
            }

            DataManager manager = DataManager.GetInstance();
            FtpData[] ftpArry = manager.SettingData.SystemSettingData.FtpDataArray;
            // The edited row and column are taken from the grid cursor, not from the event
            // arguments.
            int index = grdFtpSetting.Row - this.grdFtpSetting.Rows.Fixed;

            if (index < 0 || index >= ftpArry.Length)
            {
                return;
            }

            int row = this.grdFtpSetting.Row;
            int cell = this.grdFtpSetting.Col;

            // When the edited cell was emptied and the row has an entry, DataManager must allow
            // removing that entry; if it refuses, the message is shown and RedrawGrid puts the
            // stored value back into the cell.
            if ((cell == 1 && string.IsNullOrEmpty((string)grdFtpSetting[row, 1])) ||
                (cell == 2 && string.IsNullOrEmpty((string)grdFtpSetting[row, 2])) ||
                (cell == 3 && string.IsNullOrEmpty((string)grdFtpSetting[row, 3])) ||
                (cell == 4 && string.IsNullOrEmpty((string)grdFtpSetting[row, 4])) ||
                (cell == 5 && (grdFtpSetting[row, 5] == null || (FtpModeType)grdFtpSetting[row, 5] == FtpModeType.None)))
            {
                if (ftpArry[index] != null)
                {
                    AppCheckResult r = DataManager.CheckDeleteFtpDataIndex(new List<int> { index });
                    if (r.IsError)
                    {
                        string title = r.ErrorList[0].ErrorTitle;
                        if (r.ErrorList[0] is DeleteFtpDataIndexCheckLoggingError)
                        {
                            title = Properties.Resources.DeleteFtpDataCheckLoggingError;
                        }
                        if (r.ErrorList[0] is DeleteFtpDataIndexCheckEventError)
                        {
                            title = Properties.Resources.DeleteFtpDataCheckEventError;
                        }
                        else if (r.ErrorList[0] is DeleteFtpDataIndexCheckReportError)
                        {
                            title = Properties.Resources.DeleteFtpDataCheckReportError;
                        }
                        else if (r.ErrorList[0] is DeleteFtpDataIndexCheckExEventError)
                        {
                            title = Properties.Resources.DeleteFtpDataCheckExEventError;
                        }

                        CtrlError err = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, title);
                        err.ShowMessageBox();

                        this.RedrawGrid();
                        return;
                    }
                }
            }

            // All four text cells empty and the mode missing or None means the row was cleared:
            // the entry is dropped and reported as index to -1, or kept with the check result
            // shown as DataManager returns it when removal is refused.
            if (string.IsNullOrEmpty((string)grdFtpSetting[row, 1]) &&
                string.IsNullOrEmpty((string)grdFtpSetting[row, 2]) &&
                string.IsNullOrEmpty((string)grdFtpSetting[row, 3]) &&
                string.IsNullOrEmpty((string)grdFtpSetting[row, 4]))
            {
                if (grdFtpSetting[row, 5] == null || (FtpModeType)grdFtpSetting[row, 5] == FtpModeType.None)
                {
                    AppCheckResult result = DataManager.CheckDeleteFtpDataIndex(new List<int> { index });
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }

                    manager.SettingData.SystemSettingData.FtpDataArray[index] = null;
                    DataManager.ReplaceFtpDataIndex(new Dictionary<int, int> { { index, -1 } });
                    return;
                }
            }

            // Otherwise only the edited column is copied into the existing entry, or into a new
            // one for an empty slot, and the grid is redrawn, which also masks a freshly typed
            // password.
            FtpData data = ftpArry[index];
            if (data == null)
            {
                data = new FtpData();
            }

            if (grdFtpSetting.Col == 1)
            {
                data.StrFtpServerName = (string)grdFtpSetting[grdFtpSetting.Row, 1];
            }
            else if (grdFtpSetting.Col == 2)
            {
                data.StrLoginUserName = (string)grdFtpSetting[grdFtpSetting.Row, 2];
            }
            else if (grdFtpSetting.Col == 3)
            {
                data.StrLoginPassword = (string)grdFtpSetting[grdFtpSetting.Row, 3];
            }
            else if (grdFtpSetting.Col == 4)
            {
                data.StrDirectry = (string)grdFtpSetting[grdFtpSetting.Row, 4];
            }
            else if (grdFtpSetting.Col == 5)
            {
                data.FtpModeType = (FtpModeType)grdFtpSetting[grdFtpSetting.Row, 5];
            }
            ftpArry[index] = data;

            this.RedrawGrid();
        }
        #endregion
        
        #region パブリックメソッド
        
        /// <summary>
        /// 削除ボタンが押された時の処理を実行します。
        /// </summary>
        public void DeleteData()
        {
            // Clears the selected cells by pasting empty text over them, so the deletion checks
            // and empty-row removal of PasteSetting apply.
            bool isClear = false;
            string[][] text = this.GetSelectedCellText();
            FlexGridSelectedInfo selectedInfo = this.grdFtpSetting.GetSelectedCellInfo();
            List<int> rows = selectedInfo.SelRowList;
            List<int> cols = selectedInfo.SelColList;
            for (int row = 0; row < rows.Count; row++)
            {
                for (int col = 0; col < cols.Count; col++)
                {
                    // isClear records whether any selected cell has content; a selection of only
                    // blank cells shows the nothing-to-delete error.
                    if (text[row][col] != string.Empty)
                    {
                        isClear = true;
                    }
                    text[row][col] = string.Empty;
                }
            }

            if (!isClear)
            {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();
                return;
            }

            // Nothing changes unless the user confirms with OK.
            CtrlError confirmError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ClearConfirmMessage);
            DialogResult confirmResult = confirmError.ShowMessageBox();
            if (confirmResult != DialogResult.OK)
            {
                return;
            }

            for (int row = 0; row < text.Length; row++)
            {
                for (int col = 0; col < text[row].Length; col++)
                {
                    text[row][col] = string.Empty;
                }
            }

            bool isDataChanged = false;
            DataManagerCheckResult result = this.PasteSetting(text, ref isDataChanged);

            this.RedrawGrid();

            if (isDataChanged)
            {
                this._isChanged = true;
            }

            this.RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();

            // As after a paste, a refused removal selects the cell it stopped at before the
            // message is shown.
            if (result.IsError && result.ErrorList[0] is PasteSettingCheckError)
            {
                PasteSettingCheckError pasteError = (PasteSettingCheckError)result.ErrorList[0];
                this.grdFtpSetting.Row = pasteError.Row;
                this.grdFtpSetting.Col = pasteError.Col;
                this.grdFtpSetting.RowSel = pasteError.Row;
                this.grdFtpSetting.ColSel = pasteError.Col;
                result.ShowMessageBox(CLASS_CODE, 0);
            }
        }

        /// <summary>
        /// Removes whole selected rows. The grid lock is held throughout and released on every
        /// return path, so CellChanged does not react while the rows change.
        /// </summary>
        public void DeleteRowData()
        {
            this.isGridLocked = true;

            DataManager manager = DataManager.GetInstance();

            List<int> rows = grdFtpSetting.SelectedRows;
            List<int> indexList = new List<int>();

            for (int i = 0; i < rows.Count; i++)
                indexList.Add(rows[i] - this.grdFtpSetting.Rows.Fixed);

            // All selected indexes are checked together before anything changes; one refused index
            // cancels the whole deletion.
            AppCheckResult r = DataManager.CheckDeleteFtpDataIndex(indexList);
            if (r.IsError)
            {
                r.ShowMessageBox(CLASS_CODE, 0);
                this.isGridLocked = false;
                return;
            }
            
            // A selection of only empty slots shows the nothing-to-delete error instead of the
            // confirmation.
            int cnt = 0;
            for (int i = 0; i < rows.Count; i++)
            {
                int row = rows[i] - this.grdFtpSetting.Rows.Fixed;
                FtpData data = manager.SettingData.SystemSettingData.FtpDataArray[row];
                if (data != null)
                {
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                CtrlError error = new DeleteDataNoneError(CLASS_CODE, 0);
                error.ShowMessageBox();
                this.isGridLocked = false;
                return;
            }
            
            this.grdFtpSetting.SelectedRows = rows;

            CtrlError confirmError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.DeleteConfirmMessage);
            DialogResult confirmResult = confirmError.ShowMessageBox();
            if (confirmResult != DialogResult.OK)
            {
                this.isGridLocked = false;
                return;
            }

            // Each cleared index is reported to ReplaceFtpDataIndex as mapping to -1.
            for (int i = 0; i < rows.Count; i++)
            {
                int row = rows[i] - this.grdFtpSetting.Rows.Fixed;
                manager.SettingData.SystemSettingData.FtpDataArray[row] = null;
                DataManager.ReplaceFtpDataIndex(new Dictionary<int, int> { { row, -1 } });
            }

            this._isChanged = true;

            this.grdFtpSetting.SelectedRows = this.grdFtpSetting.SelectedRows;

            this.RedrawGrid();
                      
            this.isGridLocked = false;
            return;
        }

        /// <summary>
        /// ラベルを再描画します。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        private void RedrawLabels(object sender)
        {
            // Null or txtResendCapacity refreshes the capacity text, which DataManager derives
            // from the buffer value; it stays blank while resend is off.
            if (sender == null || sender == txtResendCapacity)
            {
                if (this.chkResend.Checked)
                {
                    this.txtResendCapacity.Text = DataManager.GetResendCapacityText(this.txtResendBuffer.IntValue);
                }
                else
                {
                    this.txtResendCapacity.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// グリッドで選択されているセル文字列を取得します。
        /// </summary>
        /// <returns>グリッドで選択されているセル文字列</returns>
        public string[][] GetSelectedCellText()
        {

            // Returns the selected cells as a rows by columns array of display texts in selection
            // order; cells without a value yield empty strings.
            SortedList<sbyte, string> ftpSendList = new SortedList<sbyte, string>();
            ftpSendList.Add((sbyte)FtpModeType.None, Properties.Resources.FtpModeTypeNoneText);
            ftpSendList.Add((sbyte)FtpModeType.Port, Properties.Resources.FtpModeTypePortText);
            ftpSendList.Add((sbyte)FtpModeType.Passive, Properties.Resources.FtpModeTypePassiveText);

            FlexGridSelectedInfo gridInfo = this.grdFtpSetting.GetSelectedCellInfo();
            List<int> rows = gridInfo.SelRowList;
            List<int> cols = gridInfo.SelColList;

            string[][] text = new string[rows.Count][];

            for (int row = 0; row < rows.Count; row++)
            {
                int iRow = rows[row];
                text[row] = new string[cols.Count];

                for (int col = 0; col < cols.Count; col++)
                {
                    int iCol = cols[col];

                    text[row][col] = string.Empty;
                    string str = string.Empty;

                    if (this.grdFtpSetting.GetValue(iRow, iCol) != null)
                    {
                        str = this.grdFtpSetting.GetValue(iRow, iCol).ToString();
                    }


                    // Text columns 1 to 4 are copied as shown, so column 3 yields mask characters;
                    // column 0, the row number, stays empty.
                    if (iCol == 1)
                    {
                        text[row][col] = str;
                    }
                    else if (iCol == 2)
                    {
                        text[row][col] = str;
                    }
                    else if (iCol == 3)
                    {
                        text[row][col] = str;
                    }
                    else if (iCol == 4)
                    {
                        text[row][col] = str;
                    }
                    else if (iCol == 5)
                    {
                        // The mode cell holds a number; its string is parsed back to sbyte and
                        // replaced by the matching display text, and a value not in the list
                        // leaves the text empty.
                        sbyte result;
                        bool success = sbyte.TryParse(str, out result);
                        if (success && ftpSendList.ContainsKey(result))
                        {
                            text[row][col] = ftpSendList[result];
                        }
                    }
                }
            }

            return text;
        }
        #endregion
    }
}
