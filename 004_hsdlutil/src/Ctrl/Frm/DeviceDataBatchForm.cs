/*
 * Collects one set of device settings plus an item count and a spacing, and on OK builds that many
 * device data entries whose start devices step forward by the spacing, then stores them in the
 * shared DataManager settings. The Load handler opens a change session with StartChange and fills
 * the controls with defaults. Every edit goes through DataChanged into RedrawControls and then
 * RedrawLabels, which keep dependent controls, the computed interval, the end-device preview and
 * the output format text in step. The closing handler validates and writes the entries and calls
 * Commit on OK, or calls Rollback on Cancel. SettingType and SettingIndex must be set before the
 * form loads, because Load and the DataManager lookups read them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ファイルまとめて作成ダイアログ
    /// </summary>
    public class DeviceDataBatchForm : DialogForm
    {
        #region 定数定義

        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 777;

        /// <summary>
        /// 作成個数初期値
        /// </summary>
        private const int TOTAL_INIT_VALUE = 2;

        /// <summary>
        /// 作成間隔初期値
        /// </summary>
        private const int INTERVAL_INIT_VALUE = 1;

        /// <summary>
        /// 連番付加初期値
        /// </summary>
        private const bool ATTACH_INIT_VALUE = false;

        #endregion

        #region フィールド

        /// <summary>
        /// データ変更フラグ
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// 設定データ種別
        /// </summary>
        private SettingType _settingType;

        /// <summary>
        /// 計測における設定インデックス (計測設定以外は -1)
        /// </summary>
        private int _settingIndex = -1;

        /// <summary>
        /// 出力形式設定
        /// </summary>
        private OutputTypeData outputTypeData = new OutputTypeData();

        /// <summary>
        /// 最後に追加した収集データインデックス
        /// </summary>
        private int _lastDataLoggingIndex = -1;

        /// <summary>
        /// デバイス名変更チェック前デバイス種別
        /// </summary>
        private DeviceType deviceTypeBk;

        /// <summary>
        /// ワードデータタイプ変更チェック前ワードデータタイプ (ワードまたはダブルワード)
        /// </summary>
        private DataType wordDataTypeBk = DataType.Int;

        /// <summary>
        /// スケール変換変更チェック前スケール変換フラグ
        /// </summary>
        private bool isScaleTransformBk = false;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent builds these controls. It limits txtTotal to 2 through 256 items,
        /// txtInterval to 1 through 2108416 and txtSize to 1 through 8192. It starts txtDeviceName,
        /// txtOutputType and txtDeviceEnd as read-only.
        /// </summary>
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDeviceStart;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtDeviceEnd;
        private System.Windows.Forms.Label lblDeviceEnd;
        private System.Windows.Forms.Label lblAccessCpu;
        private System.Windows.Forms.Label lblDataType;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox txtOutputType;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblScaleTransform;
        private System.Windows.Forms.Label lblOutputType;
        private System.Windows.Forms.Button btnOutputType;
        private System.Windows.Forms.Label lblDeviceName;
        /// <summary>
        /// Unchecked, the name box is read-only and mirrors the start device. Checked, its text
        /// becomes the name for every created item, unless chkAttach numbers the names instead.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkChange;
        private System.Windows.Forms.Button btnAccessCpu;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox txtDeviceStart;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtSize;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox txtDeviceName;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl.ScaleTransformControl ctrlScaleTransform;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbAccessCpu;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox cmbDataType;
        private Label lblSizeRange;
        /// <summary>
        /// When checked, each created item's name is built with AttachNameTextFormat from the typed
        /// name and a one-based position. This takes precedence over chkChange in FormClosing.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkAttach;
        private GroupBox grpContinuous;
        private Label lblInterval;
        private Label lblTotal;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtInterval;
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox txtTotal;
        private Label lblIntervalUnit;
        private Label lblTotalUnit;
        /// <summary>
        /// Checked, or whenever the setting is continuous, txtInterval is locked and filled with
        /// the device point count of one item. Unchecked, the user types the spacing.
        /// </summary>
        private GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox chkInterval;
        private Label lblDeviceHead;

        #region メソッド

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container only holds the components created with it, such as the custom
            // combo boxes and check boxes. base.Dispose handles the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm.DeviceDataBatchForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDeviceStart = new System.Windows.Forms.Label();
            this.lblDeviceEnd = new System.Windows.Forms.Label();
            this.lblAccessCpu = new System.Windows.Forms.Label();
            this.lblDataType = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblScaleTransform = new System.Windows.Forms.Label();
            this.lblOutputType = new System.Windows.Forms.Label();
            this.btnOutputType = new System.Windows.Forms.Button();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.btnAccessCpu = new System.Windows.Forms.Button();
            this.lblSizeRange = new System.Windows.Forms.Label();
            this.grpContinuous = new System.Windows.Forms.GroupBox();
            this.chkInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblIntervalUnit = new System.Windows.Forms.Label();
            this.lblTotalUnit = new System.Windows.Forms.Label();
            this.txtInterval = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtTotal = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.chkAttach = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.cmbDataType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.cmbAccessCpu = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.ctrlScaleTransform = new GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl.ScaleTransformControl();
            this.txtDeviceName = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomTextBox();
            this.txtSize = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.txtDeviceStart = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomDeviceDataTextBox();
            this.chkChange = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.txtOutputType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.txtDeviceEnd = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.lblDeviceHead = new System.Windows.Forms.Label();
            this.grpContinuous.SuspendLayout();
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
            // lblDeviceStart
            // 
            resources.ApplyResources(this.lblDeviceStart, "lblDeviceStart");
            this.lblDeviceStart.Name = "lblDeviceStart";
            // 
            // lblDeviceEnd
            // 
            resources.ApplyResources(this.lblDeviceEnd, "lblDeviceEnd");
            this.lblDeviceEnd.Name = "lblDeviceEnd";
            // 
            // lblAccessCpu
            // 
            resources.ApplyResources(this.lblAccessCpu, "lblAccessCpu");
            this.lblAccessCpu.Name = "lblAccessCpu";
            // 
            // lblDataType
            // 
            resources.ApplyResources(this.lblDataType, "lblDataType");
            this.lblDataType.Name = "lblDataType";
            // 
            // lblSize
            // 
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Name = "lblSize";
            // 
            // lblScaleTransform
            // 
            resources.ApplyResources(this.lblScaleTransform, "lblScaleTransform");
            this.lblScaleTransform.Name = "lblScaleTransform";
            // 
            // lblOutputType
            // 
            resources.ApplyResources(this.lblOutputType, "lblOutputType");
            this.lblOutputType.Name = "lblOutputType";
            // 
            // btnOutputType
            // 
            resources.ApplyResources(this.btnOutputType, "btnOutputType");
            this.btnOutputType.Name = "btnOutputType";
            this.btnOutputType.UseVisualStyleBackColor = true;
            this.btnOutputType.Click += new System.EventHandler(this.btnOutputType_Click);
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // btnAccessCpu
            // 
            resources.ApplyResources(this.btnAccessCpu, "btnAccessCpu");
            this.btnAccessCpu.Name = "btnAccessCpu";
            this.btnAccessCpu.UseVisualStyleBackColor = true;
            this.btnAccessCpu.Click += new System.EventHandler(this.btnAccessCpu_Click);
            // 
            // lblSizeRange
            // 
            resources.ApplyResources(this.lblSizeRange, "lblSizeRange");
            this.lblSizeRange.Name = "lblSizeRange";
            // 
            // grpContinuous
            // 
            this.grpContinuous.Controls.Add(this.chkInterval);
            this.grpContinuous.Controls.Add(this.lblIntervalUnit);
            this.grpContinuous.Controls.Add(this.lblTotalUnit);
            this.grpContinuous.Controls.Add(this.txtInterval);
            this.grpContinuous.Controls.Add(this.txtTotal);
            this.grpContinuous.Controls.Add(this.lblInterval);
            this.grpContinuous.Controls.Add(this.lblTotal);
            resources.ApplyResources(this.grpContinuous, "grpContinuous");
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
            // txtTotal
            // 
            resources.ApplyResources(this.txtTotal, "txtTotal");
            this.txtTotal.IntValue = 0;
            this.txtTotal.IsRequired = true;
            this.txtTotal.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtTotal.Max = 256;
            this.txtTotal.Min = 2;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.StringValue = "";
            this.txtTotal.TextChanged += new System.EventHandler(this.DataChanged);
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
            // chkAttach
            // 
            resources.ApplyResources(this.chkAttach, "chkAttach");
            this.chkAttach.BoolValue = false;
            this.chkAttach.Name = "chkAttach";
            this.chkAttach.UseVisualStyleBackColor = true;
            this.chkAttach.CheckedChanged += new System.EventHandler(this.DataChanged);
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
            // chkChange
            // 
            resources.ApplyResources(this.chkChange, "chkChange");
            this.chkChange.BoolValue = false;
            this.chkChange.Name = "chkChange";
            this.chkChange.UseVisualStyleBackColor = true;
            this.chkChange.CheckedChanged += new System.EventHandler(this.DataChanged);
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
            // lblDeviceHead
            // 
            resources.ApplyResources(this.lblDeviceHead, "lblDeviceHead");
            this.lblDeviceHead.Name = "lblDeviceHead";
            // 
            // DeviceDataBatchForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDeviceHead);
            this.Controls.Add(this.grpContinuous);
            this.Controls.Add(this.chkAttach);
            this.Controls.Add(this.lblSizeRange);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.cmbAccessCpu);
            this.Controls.Add(this.ctrlScaleTransform);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.txtDeviceStart);
            this.Controls.Add(this.btnAccessCpu);
            this.Controls.Add(this.chkChange);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.btnOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.lblScaleTransform);
            this.Controls.Add(this.txtOutputType);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblDataType);
            this.Controls.Add(this.lblAccessCpu);
            this.Controls.Add(this.txtDeviceEnd);
            this.Controls.Add(this.lblDeviceEnd);
            this.Controls.Add(this.lblDeviceStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataBatchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DeviceDataBatchForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceDataBatchForm_FormClosing);
            this.grpContinuous.ResumeLayout(false);
            this.grpContinuous.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region DeviceDataBatchForm
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceDataBatchForm() : base()
        {
            // InitializeComponent must run first, because the assignments below replace the
            // placeholder ItemName it gives every control. ItemName is the label that
            // CheckRequired passes into its required-field errors.
            InitializeComponent();

            // IDataCommonControl の初期化
            txtInterval.ItemName = Properties.Resources.DeviceDataBatchFormTxtIntervalItemName;
            txtTotal.ItemName = Properties.Resources.DeviceDataBatchFormTxtTotalItemName;
            cmbDataType.ItemName = Properties.Resources.DeviceDataBatchFormCmbDataTypeItemName;
            cmbAccessCpu.ItemName = Properties.Resources.DeviceDataBatchFormCmbAccessCpuItemName;
            ctrlScaleTransform.ItemName = Properties.Resources.DeviceDataBatchFormCtrlScaleTransformItemName;
            txtDeviceName.ItemName = Properties.Resources.DeviceDataBatchFormTxtDeviceNameItemName;
            txtSize.ItemName = Properties.Resources.DeviceDataBatchFormTxtSizeItemName;
            txtDeviceStart.ItemName = Properties.Resources.DeviceDataBatchFormTxtDeviceStartItemName;
            txtOutputType.ItemName = Properties.Resources.DeviceDataBatchFormTxtOutputTypeItemName;
            txtDeviceEnd.ItemName = Properties.Resources.DeviceDataBatchFormTxtDeviceEndItemName;

            txtDeviceName.MaxLength = 32;
            txtDeviceStart.MaxLength = 16;

            // コンボボックスの初期化
            SortedList<int, string> dataMap = new SortedList<int, string>();
            // Keys are DataType values cast to int, so IntValue and the (DataType) casts used
            // throughout map directly onto the enum. None maps to the blank entry, which
            // CheckRequired treats as unselected. This list only applies at first: once a start
            // device is recognized, RedrawControls replaces it with GetDataTypeMap.
            dataMap.Add((int)DataType.None, "");
            dataMap.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
            dataMap.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
            dataMap.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
            dataMap.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
            dataMap.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
            dataMap.Add((int)DataType.Real, Properties.Resources.DataTypeRealText);
            dataMap.Add((int)DataType.DReal, Properties.Resources.DataTypeDRealText);
            dataMap.Add((int)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
            dataMap.Add((int)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
            dataMap.Add((int)DataType.String, Properties.Resources.DataTypeStringText);
            dataMap.Add((int)DataType.Binary, Properties.Resources.DataTypeBinaryText);
            cmbDataType.DataMap = dataMap;
            cmbDataType.IntValue = (int)DataType.None;
        }
        #endregion

        #region DeviceDataBatchForm_Load
        /// <summary>
        /// ページデータ読み込み後に発生
        /// </summary>
        private void DeviceDataBatchForm_Load(object sender, EventArgs e)
        {
            // StartChange opens the change session that DeviceDataBatchForm_FormClosing later
            // ends, with Commit on OK or Rollback on Cancel. While validation fails, the dialog
            // stays open and the session stays open too.
            DataManager manager = DataManager.GetInstance();

            // まとめて作成モード開始
            manager.StartChange();

            // Fills the access CPU choices before cmbAccessCpu.IntValue is assigned below, so the
            // default index has a matching entry to select.
            RedrawComboList();

            // デバイスデータ
            DeviceData deviceData = new DeviceData();
            // A fresh DeviceData supplies every default shown here. Its kind follows the setting
            // type: Event gives Event, Report gives Now, and anything else gives Logging.
            // FormClosing repeats the same mapping for each created item.
            deviceData.DeviceDataType = (_settingType == SettingType.Event ? DeviceDataType.Event : _settingType == SettingType.Report ? DeviceDataType.Now : DeviceDataType.Logging);
            txtTotal.IntValue = TOTAL_INIT_VALUE;
            txtInterval.IntValue = INTERVAL_INIT_VALUE;
            chkAttach.BoolValue = ATTACH_INIT_VALUE;
            // The name box starts editable only when the default name differs from the default
            // start device. RedrawControls(null) then applies the box state through its chkChange
            // branch.
            chkChange.Checked = deviceData.StrDataName != deviceData.StrDeviceStart;
            txtDeviceName.StringValue = deviceData.StrDataName;
            txtDeviceStart.StringValue = deviceData.StrDeviceStart;
            cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
            cmbDataType.IntValue = (int)deviceData.DataType;
            txtSize.IntValue = deviceData.ISize;
            ctrlScaleTransform.StrScaleTransform = deviceData.StrScaleTransform;

            // 出力形式
            outputTypeData = deviceData.OutputTypeData;
            // The output text is derived from the default output settings, the default data type
            // and the file type of this particular setting.
            FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
            txtOutputType.Text = DataManager.GetOutputTypeData(deviceData.DataType, outputTypeData, fileTypeData);

            // A null sender runs the initial pass. It sets up chkInterval and then replays the
            // chkChange, cmbAccessCpu, cmbDataType and chkInterval branches.
            RedrawControls(null);

            // The assignments above, and checking chkInterval inside RedrawControls(null), can
            // raise change events. These route through DataChanged and set isChanged, so the flag
            // is cleared here. Without this, Cancel would ask for confirmation even when the user
            // changed nothing.
            isChanged = false;
        }
        #endregion

        #region DeviceDataBatchForm_FormClosing
        /// <summary>
        /// 画面閉じるボタンで設定
        /// </summary>
        private void DeviceDataBatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every failing check below sets e.Cancel and returns. The dialog then stays open with
            // the change session still running, so the user can correct the input and press OK
            // again.
            if (((DialogForm)sender).DialogResult == DialogResult.OK)
            {
                // 必須エラーなら戻す
                if (!CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                DataManager manager = DataManager.GetInstance();

                // 一時格納用の収集データリスト
                List<DeviceData> newDeviceDataList = new List<DeviceData>();

                // 作成個数、間隔
                int total = txtTotal.IntValue;
                // total and interval fix where each item starts: item i starts interval*i devices
                // past the typed start device, as counted by GetNextDevice for the selected access
                // CPU.
                int interval = txtInterval.IntValue;

                // デバイス終端番号
                AppCheckResult result;
                string strDeviceEnd;
                // The first end check covers a single item placed at the typed start device. On
                // failure, the check result shows its own message.
                result = DataManager.CheckDeviceEnd(txtDeviceStart.StringValue, (DataType)cmbDataType.IntValue, txtSize.IntValue, cmbAccessCpu.IntValue, out strDeviceEnd);
                if (result.IsError)
                {
                    result.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }

                // 開始デバイスから終了デバイスまでずれを含めた範囲外チェック
                // 開始デバイスからデバイスタイプと設定したタイプから求めたき範囲外(連続)チェック
                string rangeOverDevice = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * (total - 1), cmbAccessCpu.IntValue);
                // The second check places one item at the last start, offset interval*(total-1).
                // For example, interval 10 and total 4 give offsets 0, 10, 20 and 30, so an item
                // starting 30 devices past the start must still fit. On failure, a fixed
                // batch-range message is shown instead of the check's own message.
                result = DataManager.CheckDeviceEnd(rangeOverDevice, (DataType)cmbDataType.IntValue, txtSize.IntValue, cmbAccessCpu.IntValue, out strDeviceEnd);
                if (result.IsError)
                {
                    AppError error = new Common.CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.BatchDeviceEndCheckErrorMessage);
                    error.ShowMessageBox();
                    e.Cancel = true;
                    return;
                }

                // 高速取得
                if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                {
                    // 高速取得CPUは自局
                    if (cmbAccessCpu.IntValue != 0)
                    {
                        // Under high-speed acquisition, only access CPU index 0 is accepted. The
                        // start device must also pass CheckDeviceHighSpeed, which here is applied
                        // to the typed start device only.
                        AppError error = new Common.CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Properties.Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage);
                        error.ShowMessageBox();
                        e.Cancel = true;
                        return;
                    }

                    // デバイス高速チェック
                    result = DataManager.CheckDeviceHighSpeed(txtDeviceStart.StringValue);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }
                }

                // 全アイテムの設定を作成
                for (int i = 0; i < total; i++)
                {
                    // Each item is built and validated into a local list before any stored array
                    // is touched. A failure inside this loop therefore leaves the settings as they
                    // were.
                    DeviceData deviceData = new DeviceData();
                    deviceData.DeviceDataType = (_settingType == SettingType.Event ? DeviceDataType.Event : _settingType == SettingType.Report ? DeviceDataType.Now : DeviceDataType.Logging);

                    // デバイス開始
                    deviceData.StrDeviceStart = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * i, cmbAccessCpu.IntValue);

                    // 属性
                    if (chkAttach.BoolValue)
                    {
                        // Naming precedence is: numbered names first, then the typed name,
                        // otherwise the item's own start device. For example, the typed name
                        // "TEMP" with numbering gives the format arguments "TEMP" with 1, 2, and
                        // so on up to total. With chkChange checked and numbering off, every item
                        // gets "TEMP".
                        deviceData.StrDataName = string.Format(Properties.Resources.AttachNameTextFormat, txtDeviceName.StringValue, i + 1);
                    }
                    else if (chkChange.BoolValue)
                    {
                        deviceData.StrDataName = txtDeviceName.StringValue;
                    }
                    else
                    {
                        deviceData.StrDataName = deviceData.StrDeviceStart;
                    }

                    result = DataManager.CheckDeviceDataName(deviceData.StrDataName);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }

                    deviceData.IAccessCpuIndex = cmbAccessCpu.IntValue;
                    deviceData.DataType = (DataType)cmbDataType.IntValue;
                    deviceData.ISize = txtSize.IntValue;
                    deviceData.StrScaleTransform = ctrlScaleTransform.StrScaleTransform;
                    // Each item receives its own clone of the dialog's output settings. A later
                    // change to one item's output format therefore affects neither the other items
                    // nor outputTypeData.
                    deviceData.OutputTypeData = (OutputTypeData)outputTypeData.Clone();

                    // This per-item end check runs with each item's own start. It therefore also
                    // covers the items between the first and the last, which the two checks before
                    // the loop did not test individually.
                    result = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex, out strDeviceEnd);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }

                    // 収集データリストに追加
                    newDeviceDataList.Add(deviceData);
                }

                // 個別作成で整合性チェック
                if (!CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // すでに作成しているデバイスデータを退避
                DeviceData[] tmpDeviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
                // The snapshot is a new array holding the same element references. Replacing slots
                // in the stored array afterwards therefore leaves the snapshot unchanged. The
                // index array is copied only for Logging, the one case in which
                // SetLoggingDeviceData writes into it.
                DeviceData[] oldDeviceDataArray = new DeviceData[tmpDeviceDataArray.Length];
                Array.Copy(tmpDeviceDataArray, oldDeviceDataArray, tmpDeviceDataArray.Length);

                // 作成している間隔
                int[] oldDeviceDataIndexArray = null;
                if (_settingType == SettingType.Logging)
                {
                    int[] tmpDeviceDataIndexArray = manager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingDeviceData.IDeviceDataIndexArray;
                    oldDeviceDataIndexArray = new int[tmpDeviceDataIndexArray.Length];
                    Array.Copy(tmpDeviceDataIndexArray, oldDeviceDataIndexArray, tmpDeviceDataIndexArray.Length);
                }
                for (int i = 0; i < newDeviceDataList.Count; i++)
                {
                    // 個数チェック
                    int deviceDataIndex;
                    // A free slot is requested for each item. If none is available partway
                    // through, the stored array and, for Logging, the index array are restored
                    // from the snapshots. This undoes the items already placed in this batch
                    // before the dialog is kept open.
                    result = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                        DataManager.SetDeviceDataArray(_settingType, _settingIndex, oldDeviceDataArray);
                        if (oldDeviceDataIndexArray != null)
                        {
                            manager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingDeviceData.IDeviceDataIndexArray = oldDeviceDataIndexArray;
                        }
                        e.Cancel = true;
                        return;
                    }

                    DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
                    deviceDataArray[deviceDataIndex] = newDeviceDataList[i];
                    // After an item is placed, its slot is linked into the logging index list
                    // (Logging settings only). When the loop ends, _lastDataLoggingIndex holds the
                    // slot of the final item.
                    SetLoggingDeviceData(deviceDataIndex);
                    _lastDataLoggingIndex = deviceDataIndex;
                }

                // DB保存
                try
                {
                    // Commit ends the change session. If it throws AppException, the message is
                    // shown and the dialog stays open.
                    manager.Commit();
                }
                catch (AppException e2)
                {
                    e2.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
            }
            else if (((DialogForm)sender).DialogResult == DialogResult.Cancel)
            {
                // キャンセルボタンで設定
                if (isChanged)
                {
                    // Confirmation is asked only when isChanged is set. Declining keeps the dialog
                    // open. Accepting, or having no changes, falls through to Rollback, which
                    // discards everything done since StartChange.
                    CtrlError cancelError = new Common.CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Properties.Resources.DialogCancelConfirmMessage);
                    if (cancelError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // 変更前に戻す
                DataManager manager = DataManager.GetInstance();
                manager.Rollback();
            }
        }
        #endregion

        #region データチェック

        #region CheckRequired
        /// <summary>
        /// データチェック(必須のみ)
        /// </summary>
        private bool CheckRequired()
        {
            // Every missing field is collected first and then shown in one combined message, so
            // the user sees all gaps at once. Disabled fields are skipped. For example, txtSize is
            // enabled only for String and Binary, so its emptiness matters only for those types.
            // txtDeviceName is also skipped while read-only, that is, while it mirrors the start
            // device.
            List<AppError> errorList = new List<AppError>();

            // 編集可能であり、読み込み専用ではなく、テキストボックスなら
            if (txtDeviceName.Enabled && !txtDeviceName.ReadOnly && string.IsNullOrEmpty(txtDeviceName.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtDeviceName.ItemName));
            }

            // 編集可能でテキストボックスなら
            if (txtDeviceStart.Enabled && string.IsNullOrEmpty(txtDeviceStart.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtDeviceStart.ItemName));
            }

            // 編集可能でコンボボックスなら
            if (cmbAccessCpu.Enabled && (cmbAccessCpu.IntValue == -1 || cmbAccessCpu.IntValue == int.MaxValue))
            {
                // An index of -1 or int.MaxValue counts as no real CPU chosen.
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, cmbAccessCpu.ItemName));
            }

            // 編集可能でコンボボックスなら
            if (cmbDataType.Enabled && (DataType)cmbDataType.IntValue == DataType.None)
            {
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, cmbDataType.ItemName));
            }

            // 編集可能でテキストボックスなら
            if (txtSize.Enabled && string.IsNullOrEmpty(txtSize.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSize.ItemName));
            }

            // 編集可能でテキストボックスなら
            if (txtTotal.Enabled && string.IsNullOrEmpty(txtTotal.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtTotal.ItemName));
            }

            // 編集可能でテキストボックスなら
            if (txtInterval.Enabled && string.IsNullOrEmpty(txtInterval.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtInterval.ItemName));
            }

            // The result counts as an error only when at least one entry was collected. An empty
            // list lets the close continue.
            AppCheckResult result = new AppCheckResult(errorList);
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }
        #endregion

        #region CheckConsistency
        /// <summary>
        /// 整合性チェック
        /// </summary>
        private bool CheckConsistency()
        {
            return true;
        }
        #endregion

        #endregion

        #region 各コントロールの状態変更
        /// <summary>
        /// コントロールプロパティ変更
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Every wired control funnels into this handler, including changes that RedrawControls
            // itself makes to other controls. One user edit can therefore cascade through several
            // branches before isChanged is set.
            RedrawControls(sender);
            isChanged = true;
        }
        #endregion

        #region RedrawControls
        /// <summary>
        /// コントロールのプロパティリセット
        /// </summary>
        /// <param name="sender">送信元</param>
        private void RedrawControls(object sender)
        {
            // 初期化
            if (sender == null)
            {
                // 連続取得なら
                if (DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
                {
                    // In a continuous setting, the interval is always the computed point count, so
                    // the box is locked and the auto-calculate option cannot be turned off.
                    // Otherwise auto-calculate starts checked. That raises CheckedChanged, which
                    // runs the chkInterval branch through DataChanged as well.
                    txtInterval.ReadOnly = true;
                    chkInterval.Enabled = false;
                }
                else
                {
                    chkInterval.Checked = true;
                }

                // Each recursive call runs one branch as if that control had just changed, so all
                // dependent state is derived from the loaded values. cmbDataType comes before
                // chkInterval, whose point count reads the selected type and size.
                RedrawControls(chkChange);
                RedrawControls(cmbAccessCpu);
                RedrawControls(cmbDataType);
                RedrawControls(chkInterval);
            }

            // 作成間隔を自動計算する チェックボックスの場合
            if (sender == chkInterval)
            {
                // 連続取得か 作成間隔を自動計算する
                if (DataManager.GetDeviceDataContinuous(_settingType, _settingIndex) || chkInterval.Checked)
                {
                    txtInterval.ReadOnly = true;

                    // サイズを計算してデバイス点数を求める
                    int deviceDataPoints = DataManager.GetDeviceDataPoints(txtDeviceStart.StringValue, (DataType)cmbDataType.IntValue, txtSize.IntValue);
                    if (deviceDataPoints > 0)
                    {
                        txtInterval.Text = deviceDataPoints.ToString();
                    }
                }
                else
                {
                    txtInterval.ReadOnly = false;
                }
            }

            // 収集名変更チェックボックスの場合
            if (sender == chkChange)
            {
                if (chkChange.Checked)
                {
                    txtDeviceName.ReadOnly = false;
                }
                else
                {
                    txtDeviceName.ReadOnly = true;
                    // Unchecking puts the raw start text back into the name. Setting Text raises
                    // TextChanged, so DataChanged runs again with txtDeviceName as sender and
                    // RedrawLabels refreshes the scale transform title.
                    txtDeviceName.Text = txtDeviceStart.Text;
                }
            }

            // アクセスCPUコンボボックスの場合
            if (sender == cmbAccessCpu)
            {
                int selectedIndex = cmbAccessCpu.IntValue;
                // -1 means no CPU is selected, so the CPU settings button is disabled.
                if (selectedIndex == -1)
                {
                    btnAccessCpu.Enabled = false;
                }
                else
                {
                    btnAccessCpu.Enabled = true;
                }
            }

            // 出力形式決定を行うコントロール 以下のコントロール変更時については選択されたもしくは設定されている変更値の方で出力形式ダイアログを表示するため、ここでは出力形式を変更しない
            // ・データタイプ ・スケール変換
            if (sender == cmbDataType)
            {
                // 選択されたデータタイプを取得
                DataType selectedDataType = (DataType)cmbDataType.IntValue;

                // サイズの有効化
                switch (selectedDataType)
                {
                    // データタイプテキスト・データタイプバイナリ
                    case DataType.String:
                    case DataType.Binary:
                        // Size is editable only for String and Binary; for every other type the
                        // size box is disabled and CheckRequired ignores it.
                        txtSize.Enabled = true;
                        break;
                    default:
                        txtSize.Enabled = false;
                        break;
                }

                // スケール変換チェックボックスコントロールの有効化
                switch (selectedDataType)
                {
                    // 数値のデータタイプ
                    case DataType.Int:
                    case DataType.DInt:
                    case DataType.Word:
                    case DataType.DWord:
                    case DataType.Real:
                    case DataType.DReal:
                    case DataType.Bcd16:
                    case DataType.Bcd32:
                        // スケール変換設定を有効とする
                        ctrlScaleTransform.ControlEnabled = true;
                        break;
                    default:
                        // スケール変換設定を無効とする
                        ctrlScaleTransform.ControlEnabled = false;
                        break;
                }

                // CSVファイル出力
                FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                // An output format is offered only when the type has an output form and either the
                // type is neither None nor Bit, or the file type has BCsv set. Bit therefore shows
                // a format only when CSV output is enabled for this setting.
                if (CtrlUtil.GetOutputFormType(selectedDataType) != OutputFormType.None && ((selectedDataType != DataType.None && selectedDataType != DataType.Bit) || fileTypeData.BCsv))
                {
                    txtOutputType.Text = DataManager.GetOutputTypeData(selectedDataType, outputTypeData, fileTypeData);
                    btnOutputType.Enabled = true;
                }
                else
                {
                    txtOutputType.Text = "";
                    btnOutputType.Enabled = false;
                }

                // スケール変換の有無
                bool ST = !string.IsNullOrEmpty(ctrlScaleTransform.StrScaleTransform);

                // データタイプが変更された場合
                if (cmbDataType.IntValue != (int)wordDataTypeBk)
                {
                    // CSVに数値型出力形式初期値を代入する
                    DataManager.SetNumberCsvOutputTypeInit(outputTypeData, (DataType)cmbDataType.IntValue);

                    // バイナリに数値型出力形式初期値を代入する
                    DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, ST, (DataType)cmbDataType.IntValue);

                    // 出力形式欄を現時点の出力形式値に更新する (STの有無、データタイプの種類より、単精度実数小数位置、バイナリデータ桁数のデフォルト値変化の可能性がある)
                    txtOutputType.Text = DataManager.GetOutputTypeData(selectedDataType, outputTypeData, fileTypeData);
                }

                // ワードデータタイプのチェック前退避処理
                if (cmbDataType.IntValue != (int)DataType.None && cmbDataType.IntValue != (int)DataType.Bit)
                {
                    // Only types other than None and Bit are remembered here, starting from Int,
                    // and the default reset above compares against this value. For example, Int to
                    // Bit resets the defaults, while Bit back to Int does not because Int is still
                    // stored. Int to DInt resets them and stores DInt. The start-device branch
                    // also restores this type when the device becomes a word device.
                    wordDataTypeBk = (DataType)cmbDataType.IntValue;
                }
            }

            // スケール変換
            if (sender == ctrlScaleTransform)
            {
                // スケール変換の有無
            　　// (前提として ・データタイプ が Bit、String、BinaryまたはUndefinedの場合は、このコントロールが編集できない
            　　//           ・アプリで設定されたデータタイプ(デバイス種別依存含む) が Bit、String、BinaryまたはUndefinedの場合は、このコントロールがアプリで入力できない
            　　//  つまり、出力形式ダイアログの表示から有効な出力形式を設定可能な NumberBCsv、NumberBinary、NumberCsvBinary、StringBCsv、StringBinary、StringCsvBinaryには影響を与えない)
                bool ST = !string.IsNullOrEmpty(ctrlScaleTransform.StrScaleTransform);

                // スケール変換の有無が変更された場合
                if (ST != isScaleTransformBk)
                {
                    // CSVに数値型出力形式初期値を代入する
                    DataManager.SetNumberCsvOutputTypeInit(outputTypeData, (DataType)cmbDataType.IntValue);

                    // バイナリに数値型出力形式初期値を代入する
                    DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, ST, (DataType)cmbDataType.IntValue);

                    // データタイプゲット
                    DataType datatype = (DataType)cmbDataType.IntValue;

                    // ファイルタイプゲット
                    FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);

                    // 出力形式欄を現時点の出力形式値に更新する (STの有無、データタイプの種類より、単精度実数小数位置、バイナリデータ桁数のデフォルト値変化の可能性がある)
                    txtOutputType.Text = DataManager.GetOutputTypeData(datatype, outputTypeData, fileTypeData);
                }

                // スケール変換の有無のチェック前退避処理
                if (ST != isScaleTransformBk)
                {
                    // isScaleTransformBk records only whether a scale string is present, starting
                    // false. The defaults above reset only when presence flips, so editing an
                    // already non-empty scale string keeps the current output settings.
                    isScaleTransformBk = ST;
                }
            }

            // ・デバイス開始 又は、 アクセスCPU 又は、 データタイプ 又は、 サイズ
            if (sender == txtDeviceStart || sender == cmbAccessCpu || sender == cmbDataType || sender == txtSize)
            {
                // 連続取得か 作成間隔を自動計算する
                if (DataManager.GetDeviceDataContinuous(_settingType, _settingIndex) || chkInterval.Checked)
                {
                    // サイズを計算してデバイス点数を求める
                    int deviceDataPoints = DataManager.GetDeviceDataPoints(txtDeviceStart.StringValue, (DataType)cmbDataType.IntValue, txtSize.IntValue);
                    // The interval follows the one-item point count whenever the setting is
                    // continuous or auto-calculate is checked, so changes to the start, CPU, type
                    // or size move it.
                    if (deviceDataPoints > 0)
                    {
                        txtInterval.Text = deviceDataPoints.ToString();
                    }
                }
            }

            if (sender == txtDeviceStart || sender == cmbAccessCpu || sender == cmbDataType || sender == txtSize || sender == txtTotal || sender == txtInterval)
            {
                // The end preview starts from the last item's start, at offset interval*(total-1),
                // and then GetDeviceEnd adds one item's span. For example, interval 10 and total 4
                // take the start 30 devices ahead and show where that item ends.
                int interval = txtInterval.IntValue;
                int total = txtTotal.IntValue;
                string deviceEnd = DataManager.GetNextDevice(txtDeviceStart.StringValue, interval * (total - 1), cmbAccessCpu.IntValue);
                if (deviceEnd != null)
                {
                    txtDeviceEnd.Text = DataManager.GetDeviceEnd(deviceEnd, (DataType)cmbDataType.IntValue, txtSize.IntValue, cmbAccessCpu.IntValue);
                }
                else
                {
                    // When GetNextDevice returns null, the preview is cleared rather than showing
                    // a stale end.
                    txtDeviceEnd.Text = deviceEnd;
                }
            }

            // ・デバイス開始
            if (sender == txtDeviceStart)
            {
                // デバイス種類によって、データタイプの候補を変化させる

                // デバイス種類取得
                DeviceType deviceType = DataManager.GetDeviceType(txtDeviceStart.Text);
                // An unrecognized start device (DeviceType.None) leaves both the type list and the
                // current selection untouched.
                if (deviceType != DeviceType.None)
                {
                    // 選択されたデータタイプを取得して、逐次、データタイプの候補を変化させるため選択されたデータタイプも変化させる
                    DataType selectedDataType = (DataType)cmbDataType.IntValue;

                    // デバイス種類が 内部デバイス かつ 退避させていたデバイス種類と異なったら退避して
                    if (deviceType == DeviceType.Word && deviceTypeBk != DeviceType.Word)
                    {
                        // deviceTypeBk makes the type override happen only when the device kind
                        // changes, so edits that stay within one kind keep the user's chosen type.
                        // For example, with DInt chosen on a word device, switching to a bit
                        // device selects Bit. Returning to a word device selects DInt again,
                        // because wordDataTypeBk still holds DInt.
                        deviceTypeBk = deviceType;
                        selectedDataType = wordDataTypeBk;
                    }

                    // デバイス種類が 入力デバイス かつ 退避させていたデバイス種類と異なったら退避して
                    else if (deviceType == DeviceType.Bit && deviceTypeBk != DeviceType.Bit)
                    {
                        deviceTypeBk = deviceType;
                        selectedDataType = DataType.Bit;
                    }

                    // デバイス名によってデータタイプの候補を変化させる
                    SortedList<int, string> dataTypeMap = DataManager.GetDataTypeMap(txtDeviceStart.Text);
                    cmbDataType.DataMap = dataTypeMap;
                    // The chosen type is kept if the new list offers it. Otherwise the first real
                    // entry after the blank one is chosen, provided the list has one.
                    if (dataTypeMap.ContainsKey((int)selectedDataType))
                    {
                        cmbDataType.IntValue = (int)selectedDataType;
                    }
                    else if (dataTypeMap.Keys.Count > 1)
                    {
                        // 先頭要素は空のため
                        cmbDataType.IntValue = dataTypeMap.Keys[1];
                    }
                }
            }

            // 表示ラベル
            RedrawLabels(sender);
        }
        #endregion

        #region RedrawLabels
        /// <summary>
        /// アイテム名のプロパティリセット
        /// </summary>
        /// <param name="sender">送信元</param>
        private void RedrawLabels(object sender)
        {
            // デバイス開始
            if (sender == txtDeviceStart && !chkChange.Checked)
            {
                // 大文字にしてデバイス名に編集
                txtDeviceName.Text = txtDeviceStart.Text.ToUpper();
            }

            // 変更される項目
            // ・収集名 または ・デバイス開始
            if (sender == txtDeviceName || sender == txtDeviceStart)
            {
                // 収集名
                if (!string.IsNullOrEmpty(txtDeviceName.Text))
                {
                    // The scale transform title uses the name if present, otherwise the formatted
                    // start device, otherwise null. Uppercasing the start into the name happens
                    // just before, so the title sees the updated name.
                    ctrlScaleTransform.ScaleTransformName = txtDeviceName.Text;
                }
                // デバイス開始
                else if (!string.IsNullOrEmpty(txtDeviceStart.Text))
                {
                    ctrlScaleTransform.ScaleTransformName = string.Format(Properties.Resources.DeviceStartNameFormat, txtDeviceStart.Text);
                }
                else
                {
                    ctrlScaleTransform.ScaleTransformName = null;
                }
            }
        }
        #endregion

        #region RedrawComboList
        /// <summary>
        /// コンボボックスの要素のリセット
        /// </summary>
        private void RedrawComboList()
        {
            DataManager manager = DataManager.GetInstance();

            // アクセスCPU一覧
            SortedList<int, string> accessCpuMap = new SortedList<int, string>();
            // The two fixed keys sort before any real CPU index. Real entries use array index i as
            // the key and show i+1 in the label, so index 0 is displayed as number 1. Null slots
            // are skipped, so keys can have gaps.
            accessCpuMap.Add(int.MinValue, "");
            accessCpuMap.Add(int.MinValue + 1, Properties.Resources.ComboBoxItemAddText);
            AccessCpuData[] dataArray = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
            for (int i = 0; i < dataArray.Length; i++)
            {
                if (dataArray[i] != null)
                {
                    // 設定アイテム名は主キーであり、名前変更不可なため
                    accessCpuMap.Add(i, string.Format(Properties.Resources.AccessCpuTitleFormat, i + 1, dataArray[i].StrAccessCpuName));
                }
            }
            // Replacing the map rebuilds the list. This happens at load and again after the CPU
            // dialog returns OK.
            cmbAccessCpu.DataMap = accessCpuMap;
        }
        #endregion

        #region btnAccessCpu_Click
        /// <summary>
        /// CPU直接アクセス設定クリック
        /// </summary>
        private void btnAccessCpu_Click(object sender, EventArgs e)
        {
            using (AccessCpuForm dialog = new AccessCpuForm())
            {
                // For the int.MaxValue selection, a free index from CheckAddAccessCpuSettingCount
                // is used instead. If none is available, the message is shown and the method
                // returns before the dialog opens.
                int accessCpuIndex = cmbAccessCpu.IntValue;
                // 選択が追加アイテムだったら
                if (cmbAccessCpu.IntValue == int.MaxValue)
                {
                    // 追加可能かをチェック
                    AppCheckResult result = DataManager.CheckAddAccessCpuSettingCount(out accessCpuIndex);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }
                dialog.AccessCpuIndex = accessCpuIndex;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The list is rebuilt first so the edited or newly created index exists before
                    // it is selected. isChanged is set explicitly because the edit happened in
                    // another dialog.
                    RedrawComboList();

                    cmbAccessCpu.IntValue = accessCpuIndex;
                    isChanged = true;
                }
            }
        }
        #endregion

        #region btnOutputType_Click
        /// <summary>
        /// 出力形式設定クリック
        /// </summary>
        private void btnOutputType_Click(object sender, EventArgs e)
        {
            // The type is read once at click time and picks the dialog kind. Types with no output
            // form return without showing a dialog.
            DataType dataType = (DataType)cmbDataType.IntValue;
            switch (CtrlUtil.GetOutputFormType(dataType))
            {
                case OutputFormType.Bit:
                    // ビット型出力形式画面
                    using (OutputTypeBitForm outputTypeBitForm = new OutputTypeBitForm())
                    {
                        // The dialog starts from the current outputTypeData. On OK, the field is
                        // replaced with the dialog's value and the display text is recomputed. On
                        // cancel, neither the field nor the display changes.
                        outputTypeBitForm.OutputTypeData = outputTypeData;
                        if (outputTypeBitForm.ShowDialog() == DialogResult.OK)
                        {
                            isChanged = true;
                            outputTypeData = outputTypeBitForm.OutputTypeData;

                            // CSVファイル出力
                            FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                            // 選択されたものを表示
                            txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                        }
                    }
                    break;
                case OutputFormType.Number:
                    // 数値型出力形式画面
                    using (OutputTypeNumberForm outputTypeNumberForm = new OutputTypeNumberForm())
                    {
                        outputTypeNumberForm.SettingType = _settingType;
                        outputTypeNumberForm.SettingIndex = _settingIndex;
                        outputTypeNumberForm.DataType = (DataType)cmbDataType.IntValue;
                        // The scale flag is true only when scale transform is enabled, which
                        // happens for numeric types, and a scale string is present.
                        outputTypeNumberForm.IsScaleTransform = ctrlScaleTransform.ControlEnabled && !string.IsNullOrEmpty(ctrlScaleTransform.StrScaleTransform);
                        outputTypeNumberForm.OutputTypeData = outputTypeData;
                        if (outputTypeNumberForm.ShowDialog() == DialogResult.OK)
                        {
                            isChanged = true;
                            outputTypeData = outputTypeNumberForm.OutputTypeData;

                            // CSVファイル出力
                            FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                            // 選択されたものを表示
                            txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                        }
                    }
                    break;
                default: return;
            }
        }
        #endregion

        #region SetLoggingDeviceData
        /// <summary>
        /// 収集設定クラスの更新
        /// </summary>
        /// <param name="deviceDataIndex">デバイスデータインデックス</param>
        private void SetLoggingDeviceData(int deviceDataIndex)
        {
            DataManager manager = DataManager.GetInstance();

            // 収集以外なら戻る
            if (_settingType != SettingType.Logging)
            {
                // Only Logging settings keep a list of device data indexes; for the other setting
                // types the placed slot needs no link.
                return;
            }

            // デバイスデータと収集データの関連付け
            int loggingDeviceDataCount;
            // The returned count is the position in IDeviceDataIndexArray where the new slot index
            // is written.
            AppCheckResult result = DataManager.CheckAddLoggingDeviceDataCount(_settingType, _settingIndex, out loggingDeviceDataCount);
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                return;
            }
            manager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingDeviceData.IDeviceDataIndexArray[loggingDeviceDataCount] = deviceDataIndex;
        }
        #endregion
        #endregion

        #region プロパティ

        #region SettingType
        /// <summary>
        /// 設定データ種別
        /// </summary>
        public SettingType SettingType
        {
            // Write-only. Set it before ShowDialog, because Load, RedrawControls and the closing
            // handler all read _settingType.
            set { _settingType = value; }
        }
        #endregion

        #region SettingIndex
        /// <summary>
        /// 計測における設定インデックス (計測設定以外は -1)
        /// </summary>
        public int SettingIndex
        {
            // Write-only. For Logging it also indexes LoggingSettingDataArray directly, so it must
            // be a valid index there before the form is shown.
            set { _settingIndex = value; }
        }
        #endregion

        #region LastDataLoggingIndex
        /// <summary>
        /// 最後に追加した収集データインデックス
        /// </summary>
        public int LastDataLoggingIndex
        {
            // Stays -1 until an OK close has placed at least one item. After that it holds the
            // slot of the last item created by this dialog.
            get { return _lastDataLoggingIndex; }
        }
        #endregion

        #endregion
    }
}
