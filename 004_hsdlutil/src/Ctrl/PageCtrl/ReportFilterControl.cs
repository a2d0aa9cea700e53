/*
 * Edits the report filter settings of one report: an on/off check box, an Exe/NotExe radio pair, a
 * combination drop-down, and a C1FlexGrid with one row per filter detail slot. EnterPage loads the
 * stored ReportFilterData from the DataManager singleton into the controls, using the report index
 * from the owning setting control. While the user edits, DataChanged and RedrawControls write the
 * check box and radio state straight back into that data. The grid commands (edit dialog, delete,
 * move up/down, copy, paste, compact) change FilterDetailDataArray in place, then call RedrawGrid
 * and RedrawButtons. LeavePage rebuilds ReportFilterData from the controls, runs CheckConsistency,
 * optimizes the device data and commits, cancelling the page change on failure. Copy and paste
 * share a CopyDataInfo held by the AppManager singleton, which most row edits clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;

using GalleRex.QD81DL96.HSDLUtil.Properties;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

//-------------------------------------------------------------------------
// IDE1 Style
//-------------------------------------------------------------------------
// @IDE1(FORM_ID=00000022,FORM_NAME=ReportFilterControl)

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// NoNicknameの設定渋ージ部ルでずめぐす。
    /// </summary>
    //-------------------------------------------------------------------------
    // IDE1 Style
    //-------------------------------------------------------------------------
    // @IDE1(TYPE=PAGE)
    public partial class ReportFilterControl : PageControl
    {
        /// <summary>
        /// クラスコードぐす。
        /// </summary>
        private const ushort CLASS_CODE = 0x00000503;

        #region -------- 廈成されたコード --------

        /// <summary> 
        /// 必要なデザイナ変数ぐす。
        /// </summary>
        private IContainer components;


        /// <summary> 
        /// 使用されている員すべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal. The grid, context
            // menu, combo, check box and radio buttons were constructed with it. Base disposal
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに  このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterControl));
            this.lblReportFilter = new System.Windows.Forms.Label();
            this.lblReportFilterTitle = new System.Windows.Forms.Label();
            this.lblCombination = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.grdFilterSetting = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbCombination = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.chkFilter = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.rdoExeTypeNotExe = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoExeTypeExe = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdFilterSetting)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReportFilter
            // 
            resources.ApplyResources(this.lblReportFilter, "lblReportFilter");
            this.lblReportFilter.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblReportFilter.Name = "lblReportFilter";
            // 
            // lblReportFilterTitle
            // 
            resources.ApplyResources(this.lblReportFilterTitle, "lblReportFilterTitle");
            this.lblReportFilterTitle.Name = "lblReportFilterTitle";
            // 
            // lblCombination
            // 
            resources.ApplyResources(this.lblCombination, "lblCombination");
            this.lblCombination.Name = "lblCombination";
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
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // grdFilterSetting
            // 
            this.grdFilterSetting.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdFilterSetting.AllowEditing = false;
            this.grdFilterSetting.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdFilterSetting.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdFilterSetting.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdFilterSetting, "grdFilterSetting");
            this.grdFilterSetting.ContextMenuStrip = this.contextMenuStrip;
            this.grdFilterSetting.ExtendLastCol = true;
            this.grdFilterSetting.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdFilterSetting.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdFilterSetting.Name = "grdFilterSetting";
            this.grdFilterSetting.Rows.Count = 9;
            this.grdFilterSetting.Rows.DefaultSize = 16;
            this.grdFilterSetting.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdFilterSetting.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFilterSetting.SelectedCols")));
            this.grdFilterSetting.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdFilterSetting.SelectedRows")));
            this.grdFilterSetting.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdFilterSetting.StyleInfo = resources.GetString("grdFilterSetting.StyleInfo");
            this.grdFilterSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdFilterSetting_KeyDown);
            this.grdFilterSetting.SelChange += new System.EventHandler(this.grdFilterSetting_SelChange);
            this.grdFilterSetting.DoubleClick += new System.EventHandler(this.grdFilterSetting_DoubleClick);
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
            // cmbCombination
            // 
            this.cmbCombination.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCombination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCombination, "cmbCombination");
            this.cmbCombination.FormattingEnabled = true;
            this.cmbCombination.IntValue = 0;
            this.cmbCombination.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbCombination.Name = "cmbCombination";
            this.cmbCombination.ReadOnly = false;
            this.cmbCombination.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFilter
            // 
            resources.ApplyResources(this.chkFilter, "chkFilter");
            this.chkFilter.BoolValue = false;
            this.chkFilter.Name = "chkFilter";
            this.chkFilter.UseVisualStyleBackColor = true;
            this.chkFilter.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoExeTypeNotExe
            // 
            resources.ApplyResources(this.rdoExeTypeNotExe, "rdoExeTypeNotExe");
            this.rdoExeTypeNotExe.BoolValue = false;
            this.rdoExeTypeNotExe.Name = "rdoExeTypeNotExe";
            this.rdoExeTypeNotExe.UseVisualStyleBackColor = true;
            this.rdoExeTypeNotExe.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoExeTypeExe
            // 
            resources.ApplyResources(this.rdoExeTypeExe, "rdoExeTypeExe");
            this.rdoExeTypeExe.BoolValue = false;
            this.rdoExeTypeExe.Name = "rdoExeTypeExe";
            this.rdoExeTypeExe.UseVisualStyleBackColor = true;
            this.rdoExeTypeExe.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // ReportFilterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.chkFilter);
            this.Controls.Add(this.rdoExeTypeNotExe);
            this.Controls.Add(this.rdoExeTypeExe);
            this.Controls.Add(this.lblCombination);
            this.Controls.Add(this.cmbCombination);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.grdFilterSetting);
            this.Controls.Add(this.lblReportFilter);
            this.Controls.Add(this.lblReportFilterTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportFilterControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdFilterSetting)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These controls are created by InitializeComponent. It wires the buttons, grid and
        /// context menu items to their handlers, and routes the check box, both radio buttons and
        /// the combo to DataChanged.
        /// </summary>
        private System.Windows.Forms.Label lblReportFilter;
        private System.Windows.Forms.Label lblReportFilterTitle;
        private System.Windows.Forms.Label lblCombination;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnEdit;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid grdFilterSetting;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbCombination;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkFilter;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoExeTypeNotExe;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton rdoExeTypeExe;

        #endregion

        //-------------------------------------------------------------------------
        // IDE1 Style
        //-------------------------------------------------------------------------
        /// <summary>
        /// ぐす。
        /// </summary>
        // @IDE1(MEMBERS_BEGIN)
        #region -------- メンバ ---------------------------------------------

        private CellStyle cellStyleEnabled;

        /// <summary>
        /// Light gray style for rows where the filter is on but the slot is at index 4 or later
        /// while the high-speed device check holds (see RedrawGrid).
        /// </summary>
        private CellStyle cellStyleDisabled;

        /// <summary>
        /// Control-dark style used for every row while the stored BFilter is off, so the whole grid
        /// reads as disabled.
        /// </summary>
        private CellStyle cellStyleGridDisabled;

        #endregion
        // @IDE1(MEMBERS_END)

        //-------------------------------------------------------------------------
        // IDE1 Style
        //-------------------------------------------------------------------------
        /// <summary>
        /// ンストラククぐす。
        /// </summary>
        public ReportFilterControl()
        {
            // @IDE1(INIT_TOP_TAG)
            InitializeComponent();

            // The item names replace the designer's resource text. The combo's ItemName is the
            // name CheckConsistency passes into its required-selection error.
            grdFilterSetting.ItemName = Resources.ReportFilterControlGrdFilterSettingItemName;
            cmbCombination.ItemName = Resources.ReportFilterControlCmbCombinationItemName;

            // スインСタ
            cellStyleEnabled = grdFilterSetting.Styles.Add("Enabled");
            // The three named styles are added to the grid once here. RedrawGrid reuses them for
            // columns 1 and 2 of each filter row; column 0, the slot number, is never restyled.
            cellStyleEnabled.BackColor = Color.AliceBlue;
            cellStyleDisabled = grdFilterSetting.Styles.Add("Disabled");
            cellStyleDisabled.BackColor = Color.LightGray;
            cellStyleGridDisabled = grdFilterSetting.Styles.Add("GridDisabled");
            cellStyleGridDisabled.BackColor = SystemColors.ControlDark;

            // The combo maps each FilterCombinationType value to its display text, and the
            // SortedList keeps the entries in key order. IntValue is set to -1 here; EnterPage
            // later overwrites it with the stored combination type.
            SortedList<int, string> dataMap = new SortedList<int, string>();
            dataMap.Add((int)FilterCombinationType.None, Resources.FilterCombinationTypeNoneText);
            dataMap.Add((int)FilterCombinationType.And, Resources.FilterCombinationTypeAndText);
            dataMap.Add((int)FilterCombinationType.Or, Resources.FilterCombinationTypeOrText);
            cmbCombination.DataMap = dataMap;
            cmbCombination.IntValue = -1;

            // @IDE1(INIT_BODY_BEGIN)
            // @IDE1(INIT_BODY_END)

            // @IDE1(INIT_BOTTOM_TAG)
        }

        /// <summary>
        /// エバ示ぐす。
        /// </summary>
        //-------------------------------------------------------------------------
        // IDE1 Style
        //-------------------------------------------------------------------------
        // @IDE1(TYPE=PAGE_ENTER)
        public override void EnterPage()
        {
            base.EnterPage();

            //--------
            // IDE1做
            //--------
            // @IDE1(FORM_ID=00000022,OP=ALL_ENTERPAGE)
            DataManager dataManager = DataManager.GetInstance();
            // StartChange opens the change that LeavePage ends with Commit. Edits that
            // RedrawControls and the grid commands write directly into the setting data fall
            // between the two calls.
            dataManager.StartChange();
            // SettingIndex selects the entry of ReportSettingDataArray that this page edits. Every
            // method here reads the same index from _settingControl instead of caching it.
            int reportNo = _settingControl.SettingIndex;
            ReportFilterData data = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData;

            // The radio pair is derived from ExeType. An ExeType other than Exe or NotExe leaves
            // both radio buttons unchecked.
            chkFilter.BoolValue = data.BFilter;
            rdoExeTypeExe.BoolValue = (data.ExeType == ExeType.Exe);
            rdoExeTypeNotExe.BoolValue = (data.ExeType == ExeType.NotExe);
            cmbCombination.IntValue = (int)data.FilterCombinationType;

            // RedrawGrid paints the rows and button states first. RedrawControls(null) then
            // applies the check box state to every control, which redraws the grid and toolbar
            // once more.
            RedrawGrid();
            RedrawControls(null);

            // _isChanged is cleared last, after the loads and redraws have gone through
            // DataChanged's paths, so that opening the page alone does not count as an edit.
            _isChanged = false;
        }

        /// <summary>
        /// で示ぐす。
        /// </summary>
        /// <param name="isCanceled">
        /// で示するときは、こちらで設定しますぐす。
        /// </param>
        //-------------------------------------------------------------------------
        // IDE1 Style
        //-------------------------------------------------------------------------
        // @IDE1(TYPE=PAGE_LEAVE)
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // Base processing runs first. When the caller asks for it, the required check then
            // runs, and a failure cancels the page change before any data is written.
            // CheckRequired returns true here, so this branch never cancels.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            //-----------------------
            // IDE1以マトピンエルに
            //-----------------------
            if (isRequiredCheck && !CheckRequired())
            {
                isCanceled = true;
                return;
            }

            //--------
            // IDE1做
            //--------
            // @IDE1(FORM_ID=00000022,OP=ALL_LEAVEPAGE)
            DataManager dataManager = DataManager.GetInstance();
            // A new ReportFilterData is built from the controls instead of editing the stored one.
            // The filter detail array is carried over as the same array reference, so slot edits
            // made on this page are kept.
            ReportFilterData data = new ReportFilterData();
            int reportNo = _settingControl.SettingIndex;
            data.FilterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.FilterDetailDataArray;
            data.BFilter = chkFilter.BoolValue;
            // If neither radio button is checked, ExeType keeps whatever value a new
            // ReportFilterData starts with.
            if (rdoExeTypeExe.BoolValue)
            {
                data.ExeType = ExeType.Exe;
            }
            if (rdoExeTypeNotExe.BoolValue)
            {
                data.ExeType = ExeType.NotExe;
            }
            // IntValue is narrowed to sbyte before the enum cast, the same narrowing
            // CheckConsistency applies when it tests for None.
            data.FilterCombinationType = (FilterCombinationType)((sbyte)(cmbCombination.IntValue));
            // The new object replaces the stored one before the consistency check runs. Checks
            // that read the stored data therefore see the values now on screen.
            dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData = data;

            //-----------------------
            // IDE1以マスピンンチゐ
            //-----------------------
            if (!CheckConsistency())
            {
                // A failed consistency check cancels leaving the page. The replaced
                // ReportFilterData stays in the setting data, uncommitted, and the user remains on
                // the page to correct it.
                isCanceled = true;
                return;
            }

            //--------
            // IDE1做
            //--------
            // @IDE1(FORM_ID=00000022,OP=ALL_LEAVEPAGE_CONSISTANCY)
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

            // OptimizeDeviceData runs before Commit. A commit failure arrives as AppException; it
            // is shown with this page's class code and keeps the user on the page, while the
            // earlier writes stay in the setting data.
            try
            {
                dataManager.Commit();
            }
            catch (AppException ae)
            {
                ae.ShowMessageBox(CLASS_CODE, 0x00000000);
                isCanceled = true;
            }

            // @IDE1(FORM_ID=00000022,OP=FROM_END)
        }

        /// <summary>
        /// +吉ありをな示ぐす。
        /// </summary>
        private bool CheckRequired()
        {
            // No required-field rule exists for this page, so LeavePage's required check never
            // cancels.
            return true;
        }

        /// <summary>
        /// +吉ありをンチゐをな示ぐす。
        /// </summary>
        private bool CheckConsistency()
        {
            //------------
            // エエテ
            //------------
            // ンチゐのリスト
            List<AppError> errorList = new List<AppError>();
            // Errors from every check are gathered into errorList and shown together in one
            // message box. Only when the list is empty does the method reach the empty-filter
            // confirmation, which can still return false if the user cancels.
            DataManager dataManager = DataManager.GetInstance();
            // リスト番でける
            int reportNo = _settingControl.SettingIndex;
            // checkResult is reused for each DataManager check below. The first check, on the
            // combination drop-down, applies only while the combo is enabled, which RedrawControls
            // ties to the filter check box. A None selection then adds a required-selection error
            // naming the combo's ItemName.
            AppCheckResult checkResult;

            //------------
            // エエテ
            //------------
            // 潜項黄ンチゐ
            if (cmbCombination.Enabled)
            {
                // 絞りU同じ項ずンとbutNoneになってbutならない項
                if ((sbyte)(cmbCombination.IntValue) == (int)FilterCombinationType.None)
                {
                    // データ黄
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0x00000000, cmbCombination.ItemName));
                }
            }

            //------------
            // エエテ
            //------------
            // 高速同じ項のンチゐ
            ReportIntervalData reportIntervalData = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportIntervalData;
            // When the report's collection interval is high-speed, the high-speed check runs. Its
            // three known error kinds are replaced by page-specific messages with an error icon,
            // and any other error is passed through unchanged. For other interval types, only the
            // device data point check runs.
            if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed)
            {
                // 高速項が同ず
                checkResult = DataManager.CheckIntervalTypeHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex);
                if (checkResult.IsError)
                {
                    foreach (AppError error in checkResult.ErrorList)
                    {
                        if (error is IntervalTypeHighSpeedCheckAccessCpuError)
                        {
                            // アクセス対象がCPUです
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x00000000, Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
                        }
                        else if (error is IntervalTypeHighSpeedCheckDeviceError)
                        {
                            // 壱布設定可能な高速デバイスがありません
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x00000000, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
                        }
                        else if (error is IntervalTypeHighSpeedCheckMaxPointsError)
                        {
                            // デバイスデータ点数が4点を超えています
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0x00000000, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
                        }
                        else
                        {
                            errorList.Add(error);
                        }
                    }
                }
            }
            else
            {
                // 潜項のデバイス数
                checkResult = DataManager.CheckDeviceDataPoints(_settingControl.SettingType, _settingControl.SettingIndex);
                if (checkResult.IsError)
                {
                    errorList.AddRange(checkResult.ErrorList);
                }
            }

            // ピンガチゐ
            checkResult = DataManager.CheckReportTriggerFilterCount(reportNo);
            // The trigger/filter count check runs for every interval type, and its errors are
            // appended after the earlier ones.
            if (checkResult.IsError)
            {
                errorList.AddRange(checkResult.ErrorList);
            }

            //------------
            // エエテ
            //------------
            checkResult = new AppCheckResult(errorList);
            // All collected errors are wrapped in one AppCheckResult, so the user sees them in a
            // single message box and the method returns false without reaching the confirmation
            // below.
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0x00000000);
                return false;
            }

            // 低速・潜項覆・ノでずエンブンヤンチゐピンガチゐ
            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.FilterDetailDataArray;
            // Counts the non-null slots of the stored filter detail array. If every slot is null
            // while the check box is on, the user is asked to confirm with OK or Cancel.
            int num = 0;
            foreach (FilterDetailData filterDetailData in filterDetailDataArray)
            {
                if (filterDetailData != null)
                {
                    num++;
                }
            }
            if (num == 0 && chkFilter.Checked)
            {
                CtrlError err = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0x00000000, Resources.FilterDetailDataRequiredConfirmReportMessage);
                // 躁をなむ
                DialogResult result = err.ShowMessageBox(MessageBoxButtons.OKCancel);
                // OKでずチェクグスちさずぺ
                if (result == DialogResult.OK)
                {
                    // On OK, both the check box and the stored BFilter are cleared, so the page
                    // and the saved data agree that filtering is off and the method returns true.
                    // Cancel returns false and LeavePage cancels.
                    chkFilter.Checked = false;
                    dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.BFilter = false;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// xのデータが変車韋したをな示ぐす。ぬあそし後コロールぬ再描画します。
        /// </summary>
        /// <param name="sender">
        /// 変車韋したコロールぐす。６Bnullがいします。
        /// </param>
        private void DataChanged(object sender, EventArgs e)
        {
            // っ彦項をぬ整項します。
            RedrawControls(sender);

            // Every control change is passed to RedrawControls with its sender, so only the
            // controls tied to that sender are updated. The page is then marked changed.
            _isChanged = true;
        }

        /// <summary>
        /// っ彦項でくす。
        /// </summary>
        private void RedrawControls(object sender)
        {
            // 描画する
            if (sender == null)
            {
                // A null sender means a full refresh. It is handled as a check box change, which
                // also redraws the grid and buttons. The radio branch below is not reached for a
                // null sender.
                RedrawControls(chkFilter);
            }

            // チェブクボスのっ彦状態、データぬ取り噐しスト再描画
            if (sender == chkFilter)
            {
                // ⇑スにんトロールのっ彦項よチェンガチゐンした
                if (chkFilter.Checked)
                {
                    // ⇑スにんトロールのっ彦項ぐす。
                    rdoExeTypeExe.Enabled = true;
                    rdoExeTypeNotExe.Enabled = true;
                    grdFilterSetting.Enabled = true;
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;
                    cmbCombination.Enabled = true;
                    // ジラちののデバイスため
                    btnUp.Enabled = true;
                    // The move buttons are switched on here only provisionally. RedrawButtons,
                    // called right after, narrows Delete, Up and Down to the current selection,
                    // and Edit as well unless the high-speed check holds.
                    btnDown.Enabled = true;
                    // ツルバタンののっ彦項
                    RedrawButtons();
                }
                else
                {
                    // ⇑スにんトロールのっ彦状態よチェンガチゐンした
                    // ⇑スにんトロールのっ彦項ぐす。
                    rdoExeTypeExe.Enabled = false;
                    // With the filter off, every filter control is disabled whatever the
                    // selection, and RedrawButtons is not called.
                    rdoExeTypeNotExe.Enabled = false;
                    grdFilterSetting.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    cmbCombination.Enabled = false;
                    // ジラちののデバイスため
                    btnUp.Enabled = false;
                    btnDown.Enabled = false;
                }
                // データンまた
                DataManager dataManager = DataManager.GetInstance();
                int reportNo = _settingControl.SettingIndex;
                // The check box state is written into the stored BFilter at once, not only in
                // LeavePage, because RedrawGrid colours rows from the stored BFilter rather than
                // from the control.
                dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.BFilter = chkFilter.BoolValue;
                // グスたび再描画
                RedrawGrid();
                // The toolbar is redrawn because the menu-state methods below test
                // grdFilterSetting.Enabled, which this branch has just changed.
                AppManager.GetInstance().RedrawToolBar();
            }

            // A radio change writes ExeType into the stored data at once. The checked button
            // decides the value; if neither is checked, the stored ExeType is left unchanged.
            if (sender == rdoExeTypeExe || sender == rdoExeTypeNotExe)
            {
                int reportNo = _settingControl.SettingIndex;
                DataManager dataManager = DataManager.GetInstance();
                ReportFilterData reportFilterData = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData;
                if (rdoExeTypeExe.BoolValue)
                {
                    reportFilterData.ExeType = ExeType.Exe;
                }
                if (rdoExeTypeNotExe.BoolValue)
                {
                    reportFilterData.ExeType = ExeType.NotExe;
                }
                dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData = reportFilterData;
            }
        }

        /// <summary>
        /// スİルンラデータの設定提渐するとのスト再描画しますぐす。
        /// </summary>
        private void RedrawGrid()
        {
            // Writes one grid row for each slot of the stored filter detail array, starting below
            // the fixed header rows. Column 0 shows the slot number, column 1 the filter type and
            // column 2 the summary; both are blank for an empty slot.
            DataManager dataManager = DataManager.GetInstance();
            int reportNo = _settingControl.SettingIndex;
            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.FilterDetailDataArray;

            // ＥＲＲのマチ特設定番で描画
            for (int i = 0; i < filterDetailDataArray.Length; i++)
            {
                // ↓2030・2040にQY帽でくぜお項必要ぬい☆ぬ+吉ブン
                int row = i + grdFilterSetting.Rows.Fixed;
                // っ彦状態
                ReportFilterData reportFilterData = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData;
                bool bEnable = reportFilterData.BFilter;
                // Row colour rules: the enabled style when the filter is on; the light gray style
                // instead for slots at index 4 or later while the high-speed check holds; and the
                // control-dark style for every row when the filter is off. Example: filter on,
                // high-speed, 8 slots gives slots 0 to 3 enabled and slots 4 to 7 light gray.
                if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex) && i >= 4)
                {
                    // 婦彭設定可能な項、ノでずなぐௗっ彦いやしますぐす。
                    bEnable = false;
                }
                if (bEnable)
                {
                    // スインСタ
                    grdFilterSetting.SetCellStyle(row, 1, cellStyleEnabled);
                    grdFilterSetting.SetCellStyle(row, 2, cellStyleEnabled);
                }
                else
                {
                    if (reportFilterData.BFilter)
                    {
                        // スインСタ
                        grdFilterSetting.SetCellStyle(row, 1, cellStyleDisabled);
                        grdFilterSetting.SetCellStyle(row, 2, cellStyleDisabled);
                    }
                    else
                    {
                        // スインСタ
                        grdFilterSetting.SetCellStyle(row, 1, cellStyleGridDisabled);
                        grdFilterSetting.SetCellStyle(row, 2, cellStyleGridDisabled);
                    }
                }
                // ＤＡＴＡのそ
                if (filterDetailDataArray[i] == null)
                {
                    // Slot numbers are shown 1-based: slot index 0 is formatted with
                    // FilterDetailDataNoFormat and the argument 1.
                    string flNo = string.Format(Resources.FilterDetailDataNoFormat, i + 1);
                    grdFilterSetting.SetValue(row, 0, flNo);
                    grdFilterSetting.SetValue(row, 1, "");
                    grdFilterSetting.SetValue(row, 2, "");
                }
                else
                {
                    string flNo = string.Format(Resources.FilterDetailDataNoFormat, i + 1);
                    grdFilterSetting.SetValue(row, 0, flNo);
                    grdFilterSetting.SetValue(row, 1, filterDetailDataArray[i].StrFilterType);
                    // The summary text comes from DataManager, built from the slot's data together
                    // with the current setting type and index.
                    grdFilterSetting.SetValue(row, 2, DataManager.GetFilterSummary(filterDetailDataArray[i], _settingControl.SettingType, _settingControl.SettingIndex));
                }
            }

            // ⇑スにんトロールのくぜお
            RedrawButtons();
        }

        /// <summary>
        /// ⇑スにんトロールの項でずンつったしますぐす。
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataManager = DataManager.GetInstance();
            int reportNo = _settingControl.SettingIndex;
            FilterDetailData[] filterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.FilterDetailDataArray;
            // top is the first selected grid row converted to a slot index by subtracting the
            // fixed rows. With one fixed row, grid row 3 gives slot 2. A negative value means the
            // top selection is not a data row.
            int top = grdFilterSetting.SelectedTopRow - grdFilterSetting.Rows.Fixed;
            List<int> selectedRows = grdFilterSetting.SelectedRows;

            // Edit needs exactly one selected row that maps to a real slot. While the high-speed
            // check holds, Edit is not touched here and keeps the state RedrawControls last gave
            // it.
            if (!DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex))
            {
                // 婦彭設定可能な項でなけらば⇑スにんトロール自体のっ彦項でぬ⇑スにんとトロールのっ彦状態よっ彦
                btnEdit.Enabled = ((selectedRows.Count == 1) && (top >= 0) && (top < filterDetailDataArray.Length));
            }


            // 付⇑スにんトロールのっ彦項
            btnDelete.Enabled = (selectedRows.Count > 0);
            // Delete, Up and Down start enabled for any non-empty selection. The loop then
            // switches a button off if any selected row falls outside that button's range, so a
            // single out-of-range row disables the button for the whole selection.
            btnUp.Enabled = (selectedRows.Count > 0);
            btnDown.Enabled = (selectedRows.Count > 0);

            for (int i = 0; i < selectedRows.Count; i++)
            {
                int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;

                // High-speed limits: Delete needs slots 0 to 3, Up needs slots 1 to 3 and Down
                // needs slots 0 to 2, matching the four slots RedrawGrid shows as usable.
                // Otherwise the limits are the array bounds, with Up barred from slot 0 and Down
                // from the last slot. Example: high-speed with slots 2 and 3 selected leaves
                // Delete and Up on but turns Down off, since slot 3 is not below 3.
                if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex))
                {
                    // 婦彭設定可能な項
                    if (row < 0 || row >= 4)
                    {
                        btnDelete.Enabled = false;
                    }
                    // ジラち
                    if (row < 1 || row >= 4)
                    {
                        btnUp.Enabled = false;
                    }
                    // 揃ちち
                    if (row < 0 || row >= 3)
                    {
                        btnDown.Enabled = false;
                    }
                }
                else
                {
                    // 婦彭設定可能な項でなけら
                    if (row < 0 || row >= filterDetailDataArray.Length)
                    {
                        btnDelete.Enabled = false;
                    }
                    // ジラち
                    if (row < 1 || row >= filterDetailDataArray.Length)
                    {
                        btnUp.Enabled = false;
                    }
                    // 揃ちち
                    if (row < 0 || row >= filterDetailDataArray.Length - 1)
                    {
                        btnDown.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// <e_KY_click ego_wuzhi="3173">{あ}くす。
        /// </summary>
        /// <param name="e">
        /// こうんと場あ悪杉壮何ち割るを宴つちンちエバントノンく自体ぬ項黄る次アばプリメだタぐす。
        /// </param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // ピンガチゐろ
            // NOTE: 変車韋項する方法前グスせ、ピンガチゐ黄までピンガチゐする
            AppManager.GetInstance().CopyDataInfo = null;
            // Any pending copy is cleared and the toolbar redrawn before the dialog opens, so
            // paste is unavailable afterwards whether or not the dialog is confirmed.
            AppManager.GetInstance().RedrawToolBar();

            // データマトージャ
            DataManager dataManager = DataManager.GetInstance();
            // 選抜している行ため
            int top = grdFilterSetting.SelectedTopRow - grdFilterSetting.Rows.Fixed;

            // The dialog receives the setting type, the index and the selected slot index top;
            // RedrawButtons enables Edit only when top is a valid slot. Only an OK result marks
            // the page changed and redraws the grid. The using block disposes the dialog either
            // way.
            using (FilterForm form = new FilterForm())
            {
                // Form のキョージされたセジの取り噐し
                form.SettingType = _settingControl.SettingType;
                form.SettingIndex = _settingControl.SettingIndex;
                // Form より噐しセジのキョージず
                form.FilterIndex = top;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    _isChanged = true;
                    RedrawGrid();
                }
            }
        }

        /// <summary>
        /// <e_KY_click ego_wuzhi="3174">{あ}くす。
        /// </summary>
        /// <param name="e">
        /// こうんと場あ悪杉壮何ち割るを宴つちンちエバントノンく自体ぬ項黄る次アばプリメだタぐす。
        /// </param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // データマトージャ
            DataManager dataManager = DataManager.GetInstance();
            // 選抜している行ため
            List<int> selectedRows = grdFilterSetting.SelectedRows;
            int reportNo = _settingControl.SettingIndex;


            // を直対して遥る
            // @IDE1(DeleteConfirm,OP=START)
            // データ黄をチェンガチゐし遥るち割るを髄碑ぬ６ボスセージボミクスを表黄する方法ぐす。
            int dataCount = 0;
            // Each selected grid row is converted to a slot index. If none of the selected slots
            // holds data, an error is shown and nothing is deleted; otherwise the user must
            // confirm with OK before any slot is cleared.
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;
                FilterDetailData filterDetailData = dataManager.SettingData.ReportSettingDataArray[reportNo]
                    .ReportFilterData.FilterDetailDataArray[row];
                if (filterDetailData != null)
                {
                    dataCount++;
                }
            }
            if (dataCount == 0)
            {
                // 選抜した項にデータがおりません
                DeleteDataNoneError err = new DeleteDataNoneError(CLASS_CODE, 0x00000000);
                err.ShowMessageBox();
                return;
            }
            CtrlError confirmErr = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0x00000000,
                Resources.DeleteConfirmMessage);
            // 躁をなむ
            DialogResult result = confirmErr.ShowMessageBox();
            // OKでずチェクグスちさずぺ
            if (result != DialogResult.OK)
            {
                return;
            }
            // ボスセージボミクスを表黄する方法@IDE1(DeleteConfirm,OP=END)

            for (int i = 0; i < selectedRows.Count; i++)
            {
                // Deleting sets the slots to null in place without shifting the rest, so later
                // slots keep their numbers. MenuUpperSetting is what closes the gaps.
                int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;
                dataManager.SettingData.ReportSettingDataArray[reportNo]
                    .ReportFilterData.FilterDetailDataArray[row] = null;
            }

            // ためピンガチゐ
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

            // ピンガチゐろ
            AppManager.GetInstance().CopyDataInfo = null;
            // As after every row edit on this page, the copy buffer is dropped, because the slot
            // contents it referenced may no longer match the grid.
            AppManager.GetInstance().RedrawToolBar();

            _isChanged = true;

            // スト再描画
            RedrawGrid();
        }

        /// <summary>
        /// Swaps each selected slot with the one above it, from the first selected row to the last,
        /// and moves the selection along. With an ascending selection this carries a block up
        /// intact: slots 2 and 3 end up at 1 and 2. The bounds of row - 1 rely on RedrawButtons
        /// having disabled Up whenever slot 0 or an out-of-range row is selected.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // 選抜している行ため
            List<int> selectedRows = grdFilterSetting.SelectedRows;

            // グスせ処理する
            for (int i = 0; i < selectedRows.Count; i++)
            {
                int reportNo = _settingControl.SettingIndex;
                int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;
                DataManager dataManager = DataManager.GetInstance();
                FilterDetailData[] filterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[reportNo]
                    .ReportFilterData.FilterDetailDataArray;

                AppUtil.Swap<FilterDetailData>(ref filterDetailDataArray[row], ref filterDetailDataArray[row - 1]);

                // 行番でける
                selectedRows[i] -= 1;
            }

            // ピンガチゐろ
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // スト再描画
            RedrawGrid();
            // After the redraw, the selection is set to the moved rows and the buttons are
            // re-evaluated for their new positions.
            _isChanged = true;

            // ⇑スにんトロールの処理する行番
            grdFilterSetting.SelectedRows = selectedRows;

            // ツルバタンのっ彦項
            RedrawButtons();
        }

        /// <summary>
        /// Mirror of btnUp_Click. It walks the selection from last to first, so with an ascending
        /// selection the highest row moves down first and the block stays together. The bounds of
        /// row + 1 rely on RedrawButtons disabling Down for the last usable slot.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // 選抜している行ため
            List<int> selectedRows = grdFilterSetting.SelectedRows;

            // グスせ処理する
            for (int i = selectedRows.Count - 1; i >= 0; i--)
            {
                int reportNo = _settingControl.SettingIndex;
                int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;
                DataManager dataManager = DataManager.GetInstance();
                FilterDetailData[] filterDetailDataArray = dataManager.SettingData.ReportSettingDataArray[reportNo]
                    .ReportFilterData.FilterDetailDataArray;

                AppUtil.Swap<FilterDetailData>(ref filterDetailDataArray[row], ref filterDetailDataArray[row + 1]);

                // 行番でける
                selectedRows[i] += 1;
            }

            // ピンガチゐろ
            AppManager.GetInstance().CopyDataInfo = null;
            AppManager.GetInstance().RedrawToolBar();

            // スト再描画
            RedrawGrid();
            _isChanged = true;

            // ⇑スにんトロールの処理する行ため
            grdFilterSetting.SelectedRows = selectedRows;

            // ツルバタンのっ彦項
            RedrawButtons();
        }

        #region イトンスイトタ
        /// <summary>
        /// <e_C_SelChange ego_wuzhi="3225">{あ}くす。
        /// </summary>
        /// <param name="e">
        /// こうんと場あ悪杉壮何ち割るを宴つちンちエバントノンく自体ぬ項黄る次アばプリメだタぐす。
        /// </param>
        private void grdFilterSetting_SelChange(object sender, EventArgs e)
        {
            // A selection change re-evaluates the grid buttons and the toolbar, because the copy
            // and paste checks depend on the selected rows.
            RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニューのねクイックあ悪ぬっ彦状態・⇑キーののっ彦状態ぐす。
        /// </summary>
        public override bool IsMenuCopySettingEnabled()
        {
            // ⇑スにんトロールののっ彦状態
            if (!grdFilterSetting.Enabled)
            {
                return false;
            }

            // Copy is allowed for any selection while the grid is enabled, including rows whose
            // slot is empty. While the high-speed check holds, any selected row outside slots 0 to
            // 3 blocks it.
            List<int> selectedRows = grdFilterSetting.SelectedRows;

            // 婦彭設定可能な項
            if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex))
            {
                // 選抜している行ため
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;

                    if (row < 0 || row >= 4)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// メニューぞスねクイックあ悪ぬっ彦状態・⇑キーののっ彦状態ぐす。
        /// </summary>
        public override bool IsMenuPasteSettingEnabled()
        {
            // ⇑スにんトロールののっ彦状態
            if (!grdFilterSetting.Enabled)
            {
                return false;
            }

            List<int> selectedRows = grdFilterSetting.SelectedRows;

            // 婦彭設定可能な項
            if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex))
            {
                // 選抜している行ため
                for (int i = 0; i < selectedRows.Count; i++)
                {
                    int row = selectedRows[i] - grdFilterSetting.Rows.Fixed;

                    if (row < 0 || row >= 4)
                    {
                        return false;
                    }
                }
            }

            // 項幹報
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            // Paste also needs a copy buffer taken from a control with this Name and a grid with
            // this grid's Name, and whose CopyData is still set. MenuPasteSetting clears CopyData
            // when a paste lands on the copied rows.
            if (copyDataInfo == null)
            {
                return false;
            }
            // クラジュ名
            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }
            // コロール名
            if (copyDataInfo.GridName != grdFilterSetting.Name)
            {
                return false;
            }
            // データ黄
            if (copyDataInfo.CopyData == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// メニューのジラちののっ彦状態ぐす。
        /// </summary>
        public override bool IsMenuUpperSettingEnabled()
        {
            // ⇑スにんトロールののっ彦状態
            if (!grdFilterSetting.Enabled)
            {
                return false;
            }

            // The compact command depends only on the grid being enabled, not on the selection.
            return true;
        }

        /// <summary>
        /// メニューひず。
        /// </summary>
        public override void MenuCopySetting()
        {
            // ひず可能じむ⇔
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }
            // ⇑スにんトロールのっ彦状態
            if (!grdFilterSetting.Enabled)
            {
                return;
            }


            // The buffer records this control's Name and the grid's Name so paste can check its
            // origin. It also holds the slot objects of every selected row, nulls included, in
            // selection order. These are references rather than copies; MenuPasteSetting clones
            // them when pasting.
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = grdFilterSetting.Name;
            List<FilterDetailData> copyDataList = new List<FilterDetailData>();

            // データマトージャ
            DataManager dataManager = DataManager.GetInstance();
            // 選抜している行ため
            List<int> rowTops = grdFilterSetting.SelectedRows;
            // ホーぷ
            int reportNo = _settingControl.SettingIndex;
            FilterDetailData[] filterDetailDataList = dataManager.SettingData.ReportSettingDataArray[reportNo]
                .ReportFilterData.FilterDetailDataArray;
            for (int i = 0; i < rowTops.Count; i++)
            {
                int row = rowTops[i] - grdFilterSetting.Rows.Fixed;

                // データンみえ
                copyDataList.Add(filterDetailDataList[row]);
            }

            copyDataInfo.CopyData = copyDataList;
            // RowList keeps grid row numbers with the fixed rows included, which is why the paste
            // code compares them with SelectedTopRow without subtracting Rows.Fixed.
            copyDataInfo.RowList = rowTops;

            // ピンガチゐろそぞす
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニューぞス。
        /// </summary>
        public override void MenuPasteSetting()
        {
            // ひず可能じむ⇔
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }
            // ⇑スにんトロールのっ彦状態
            if (!grdFilterSetting.Enabled)
            {
                return;
            }


            // 噐し行ため
            int reportNo = _settingControl.SettingIndex;
            DataManager dataManager = DataManager.GetInstance();
            FilterDetailData[] filterDetailDataList = dataManager.SettingData.ReportSettingDataArray[reportNo]
                .ReportFilterData.FilterDetailDataArray;
            FilterDetailData[] filterDetailDataListCopy = new FilterDetailData[filterDetailDataList.Length];
            Array.Copy(filterDetailDataList, filterDetailDataListCopy, filterDetailDataList.Length);
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            List<FilterDetailData> copyDataList = (List<FilterDetailData>)copyDataInfo.CopyData;
            // Entries are pasted into consecutive slots starting at the top selected row, however
            // many rows are selected. Entries landing past the array end are dropped, and while
            // the high-speed check holds, those landing at slot 4 or later are skipped. Each
            // non-null entry is cloned, so a pasted slot does not share its object with the
            // source. Example: three entries pasted with the top at slot 6 of 8 fill slots 6 and
            // 7, and the third is dropped.
            for (int i = 0; i < copyDataList.Count; i++)
            {
                int row = i + (grdFilterSetting.SelectedTopRow - grdFilterSetting.Rows.Fixed);

                // 行帰行する婦彭設定可能な項
                if (DataManager.GetDeviceDataHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex)
                    && row >= 4)
                {
                    continue;
                }

                if (row < filterDetailDataList.Length)
                {
                    if (copyDataList[i] == null)
                    {
                        filterDetailDataList[row] = null;
                    }
                    else
                    {
                        // フYずんブン
                        filterDetailDataList[row] = (FilterDetailData)copyDataList[i].Clone();
                    }
                }
            }
            dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.FilterDetailDataArray
                = filterDetailDataList;

            // クを始にピンガチゐ
            for (int i = 0; i < copyDataList.Count; i++)
            {
                // 行帰行する
                int rowTop = i + grdFilterSetting.SelectedTopRow;
                // If any target grid row was one of the copied rows, CopyData is cleared. Pasting
                // over the source therefore makes further pastes unavailable.
                if (copyDataInfo.RowList.Contains(rowTop))
                {
                    copyDataInfo.CopyData = null;
                }
            }

            RedrawGrid();
            _isChanged = true;

            // ⇑スにんトロールの処理する行番
            RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// メニューのジラちぞ。
        /// </summary>
        public override void MenuUpperSetting()
        {
            // 壱抜ジラちざめぐす。
            if (!IsMenuUpperSettingEnabled())
            {
                return;
            }
            // ⇑スにんトロールのっ彦状態
            if (!grdFilterSetting.Enabled)
            {
                return;
            }


            // Compacts the filter array: non-null slots move to the front in their existing order,
            // and the rest of a new array of the same length stays null. Example: [A, null, B,
            // null] becomes [A, B, null, null].
            Dictionary<int, int> sortIndexList = new Dictionary<int, int>();

            // 噐し行ため
            int reportNo = _settingControl.SettingIndex;
            DataManager dataManager = DataManager.GetInstance();
            FilterDetailData[] filterDetailDataList = dataManager.SettingData.ReportSettingDataArray[reportNo]
                .ReportFilterData.FilterDetailDataArray;
            FilterDetailData[] filterDetailDataListNew = new FilterDetailData[filterDetailDataList.Length];
            int index = 0;
            for (int i = 0; i < filterDetailDataList.Length; i++)
            {
                // データがあは
                if (filterDetailDataList[i] == null)
                {
                    continue;
                }

                sortIndexList.Add(i, index);
                filterDetailDataListNew[index] = filterDetailDataList[i];
                index++;
            }
            // The stored array is replaced by the compacted one. The copy buffer is dropped
            // because slot positions have changed, and the grid cursor is moved back to the first
            // data row.
            dataManager.SettingData.ReportSettingDataArray[reportNo].ReportFilterData.FilterDetailDataArray
                = filterDetailDataListNew;

            // ピンガチゐろそぞす
            AppManager.GetInstance().CopyDataInfo = null;

            AppManager.GetInstance().RedrawToolBar();

            RedrawGrid();
            _isChanged = true;

            // 選抜した項ため
            grdFilterSetting.Row = grdFilterSetting.Rows.Fixed;

            // ⇑スにんトロールの処理する行番
            RedrawButtons();

            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region ンタく
        #endregion

        #region -------- 巻ネット操作時 -------------------------------------
        /// <summary>
        /// <e_C_DoubleClick ego_wuzhi="3172">{あ}くす。
        /// </summary>
        /// <param name="e">
        /// こうんと場あ悪杉壮何ち割るを宴つちンちエバントノンく自体ぬ項黄る次アばプリメだタぐす。
        /// </param>
        private void grdFilterSetting_DoubleClick(object sender, EventArgs e)
        {
            // フォーろ噐示の箱ぬエリめどクリーをダブル項黄したっ彦項作車韋しますぐす。
            // - ⇑スにんトロールのエリめどクリーをダブル項黄するとが部ルとみのでつち初くならしなううぞる。
            // - ⇑スにんトロールのくぼ噐示の箱でダブル項黄するついはくぬ限りつち初くならしなううぞる。
            // - 選抜している行・列が⇑スにんトロールのくぼ噐示の箱でなければ動にフォーろ噐示を行ならしなううぞる。
            if (e is MouseEventArgs && this.grdFilterSetting.IsRowHeader(((MouseEventArgs)e).Y))
            {
                // A double-click on the row header area does nothing. Elsewhere it opens the
                // editor only when Edit is visible and enabled, so it follows the same selection
                // rules as the button.
                return;
            }

            if (this.btnEdit.Visible && this.btnEdit.Enabled)
            {
                btnEdit_Click(sender, e);
            }
        }

        /// <summary>
        /// <e_KY_keyDown ego_wuzhi="3176">{あ}くす。
        /// </summary>
        /// <param name="e">
        /// こうんと場あ悪杉壮何ち割るを宴つちンちエバントノンく自体ぬ項黄る次アばプリメだタぐす。
        /// </param>
        private void grdFilterSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete, Ctrl+C and Ctrl+V run the same paths as the buttons and menu commands,
            // behind the same enable checks. Modifiers must equal Control exactly, so Ctrl+Shift+C
            // is ignored. When a check fails, nothing is done here.
            if (e.KeyCode == Keys.Delete)
            {
                // Ｄ⇧⇩Ｌキー
                if (btnDelete.Visible && btnDelete.Enabled)
                {
                    btnDelete_Click(sender, e);
                    return;
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                // ⇑キー＋⑦キー
                if (IsMenuCopySettingEnabled())
                {
                    MenuCopySetting();
                    return;
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                // ⇑キー＋〠キー
                if (IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                    return;
                }
            }
        }
        #endregion

        #region -------- コラテクスキメニュー --------
        /// <summary>
        /// <e_C_Opening ego_wuzhi="3252">{あ}くす。
        /// </summary>
        /// <param name="e">
        /// こうんと場あ悪杉壮何ち割るを宴つちンちエバントノンく自体ぬ項黄る次アばプリメだタぐす。
        /// </param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each time the menu opens, its items are enabled from the same checks used by the
            // toolbar and shortcut keys. Delete mirrors the Delete button's current state.
            contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
            contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
            contextMenuDelete.Enabled = (this.btnDelete.Visible && this.btnDelete.Enabled);
        }

        /// <summary>
        /// コラテクスキメニュー項黄事の処理ぐす。
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            // ひず可能じむ⇔
            if (IsMenuCopySettingEnabled())
            {
                MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コラテクスキメニュー項黄事の処理ぐす。
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            // ひず可能じむ⇔
            if (IsMenuPasteSettingEnabled())
            {
                MenuPasteSetting();
            }
        }

        /// <summary>
        /// コラテクスキメニュー項黄事の処理ぐす。
        /// </summary>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            // ひず可能じむ⇔
            if (this.btnDelete.Visible && this.btnDelete.Enabled)
            {
                // Deleting from the menu goes through btnDelete_Click, so it keeps the
                // empty-selection error and the confirmation prompt.
                btnDelete_Click(sender, e);
            }
        }
        #endregion

        // @IDE1(EVENTHANDLER_EOF)

    }
}
