/*
 * Edits the logging-interval part of the selected logging setting, which lives in the DataManager
 * singleton's LoggingSettingDataArray at the index the owning _settingControl reports. EnterPage
 * starts a change on the DataManager and copies the stored LoggingIntervalData into the radios,
 * text boxes, check box and combo boxes while isLoaded is false, so DataChanged skips its checks
 * during that copy. Once loaded, DataChanged vets each edit. It may block a switch to high-speed
 * or continuous logging, may reset CSV date settings, and may ask before resetting trigger, filter
 * and save conditions, and RedrawControls writes some choices straight back into the stored data.
 * LeavePage checks required inputs, stores a freshly built LoggingIntervalData, runs consistency
 * checks, optimizes device data and commits, and reports failure through its isCanceled ref flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 記録間隔ページ
    /// </summary>
    public class LoggingIntervalControl : PageControl
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 1288;

        //================================================================================

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblLoggingIntervalTitle;
        private System.Windows.Forms.Label lblLoggingIntervalTypeNormal;
        /// <summary>
        /// Holds the scan and millisecond radios, so they form a radio group of their own, apart
        /// from the normal/high-speed radios that sit directly on this control.
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingUnit;
        private System.Windows.Forms.Label lblMilliSecondUnit;
        /// <summary>
        /// Its Checked state alone decides whether txtMilliSecond is enabled, even while the radio
        /// itself is disabled because Normal logging is selected.
        /// </summary>
        private CustomRadioButton rdoLoggingUnitTypeMilliSecond;
        private CustomRadioButton rdoLoggingUnitTypeScan;
        /// <summary>
        /// This radio and rdoLoggingIntervalTypeHighSpeed are both added straight to this control.
        /// DataChanged rejects a high-speed switch by checking this radio again.
        /// </summary>
        private CustomRadioButton rdoLoggingIntervalTypeNormal;
        private System.Windows.Forms.Label lblLoggingIntervalTypeHighSpeed;
        private CustomRadioButton rdoLoggingIntervalTypeHighSpeed;
        /// <summary>
        /// InitializeComponent limits this box to 1 through 32767 and marks it required.
        /// CheckRequired tests its Text only while it is enabled.
        /// </summary>
        private CustomIntegerTextBox txtMilliSecond;
        /// <summary>
        /// Enabled only while high-speed logging is checked. Turning it on is vetted through
        /// DataManager.CheckDeviceContinuous, and a failed check unchecks it again.
        /// </summary>
        private CustomCheckBox chkContinuous;
        private System.Windows.Forms.Label lblContinuous;
        private System.Windows.Forms.GroupBox grpLoggingCaution;
        private System.Windows.Forms.Label lblLoggingCaution;
        private System.Windows.Forms.Label lblLoggingUnitTypeScan;
        private System.Windows.Forms.Label lblLoggingUnitTypeMilliSecond;
        /// <summary>
        /// Holds the seconds and interval radios with their inputs, so those two radios form a
        /// group separate from the other radio pairs.
        /// </summary>
        private System.Windows.Forms.GroupBox grpLoggingGeneralUnit;
        private System.Windows.Forms.Label lblLoggingGeneralUnitTypeInterval;
        private System.Windows.Forms.Label lblLoggingGeneralUnitTypeSecond;
        private CustomRadioButton rdoLoggingGeneralUnitTypeInterval;
        private CustomRadioButton rdoLoggingGeneralUnitTypeSecond;
        /// <summary>
        /// Read-only and out of the tab order. RedrawLabels fills it with the text
        /// CheckIntervalTime returns, in red when that check fails.
        /// </summary>
        private CustomCharTextBox txtIntervalExample;
        /// <summary>
        /// The unit combo is enabled only when both the interval radio and the normal radio are
        /// checked. Its int value is narrowed through sbyte to TimeUnitType wherever it is read.
        /// </summary>
        private CustomComboBox cmbIntervalTimeUnit;
        /// <summary>
        /// Filled from the TimeValueType map built in the constructor. It shares the enable rule of
        /// cmbIntervalTimeUnit.
        /// </summary>
        private CustomComboBox cmbIntervalTime;
        private System.Windows.Forms.Label lblIntervalTime;
        /// <summary>
        /// Enabled whenever rdoLoggingGeneralUnitTypeSecond is checked. CheckRequired tests its
        /// Text while it is enabled.
        /// </summary>
        private CustomNormalLoggingTextBox txtSecond;
        private System.Windows.Forms.Label lblSecondUnit;

        /// <summary>
        /// 読み込み済みフラグ
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the custom radio buttons, check box and combo boxes
            // that were constructed with it, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also disposes the child controls held in Controls, including the group
            // boxes and their contents.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingIntervalControl));
            this.lblLoggingIntervalTitle = new System.Windows.Forms.Label();
            this.lblLoggingIntervalTypeNormal = new System.Windows.Forms.Label();
            this.grpLoggingUnit = new System.Windows.Forms.GroupBox();
            this.lblLoggingUnitTypeMilliSecond = new System.Windows.Forms.Label();
            this.lblLoggingUnitTypeScan = new System.Windows.Forms.Label();
            this.txtMilliSecond = new CustomIntegerTextBox();
            this.lblMilliSecondUnit = new System.Windows.Forms.Label();
            this.rdoLoggingUnitTypeMilliSecond = new CustomRadioButton(this.components);
            this.rdoLoggingUnitTypeScan = new CustomRadioButton(this.components);
            this.rdoLoggingIntervalTypeNormal = new CustomRadioButton(this.components);
            this.lblLoggingIntervalTypeHighSpeed = new System.Windows.Forms.Label();
            this.rdoLoggingIntervalTypeHighSpeed = new CustomRadioButton(this.components);
            this.chkContinuous = new CustomCheckBox(this.components);
            this.lblContinuous = new System.Windows.Forms.Label();
            this.grpLoggingCaution = new System.Windows.Forms.GroupBox();
            this.lblLoggingCaution = new System.Windows.Forms.Label();
            this.grpLoggingGeneralUnit = new System.Windows.Forms.GroupBox();
            this.txtSecond = new CustomNormalLoggingTextBox();
            this.lblSecondUnit = new System.Windows.Forms.Label();
            this.cmbIntervalTimeUnit = new CustomComboBox(this.components);
            this.cmbIntervalTime = new CustomComboBox(this.components);
            this.lblIntervalTime = new System.Windows.Forms.Label();
            this.txtIntervalExample = new CustomCharTextBox();
            this.lblLoggingGeneralUnitTypeInterval = new System.Windows.Forms.Label();
            this.lblLoggingGeneralUnitTypeSecond = new System.Windows.Forms.Label();
            this.rdoLoggingGeneralUnitTypeInterval = new CustomRadioButton(this.components);
            this.rdoLoggingGeneralUnitTypeSecond = new CustomRadioButton(this.components);
            this.grpLoggingUnit.SuspendLayout();
            this.grpLoggingCaution.SuspendLayout();
            this.grpLoggingGeneralUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingIntervalTitle
            // 
            resources.ApplyResources(this.lblLoggingIntervalTitle, "lblLoggingIntervalTitle");
            this.lblLoggingIntervalTitle.Name = "lblLoggingIntervalTitle";
            // 
            // lblLoggingIntervalTypeNormal
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeNormal, "lblLoggingIntervalTypeNormal");
            this.lblLoggingIntervalTypeNormal.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingIntervalTypeNormal.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeNormal.Name = "lblLoggingIntervalTypeNormal";
            // 
            // grpLoggingUnit
            // 
            this.grpLoggingUnit.Controls.Add(this.lblLoggingUnitTypeMilliSecond);
            this.grpLoggingUnit.Controls.Add(this.lblLoggingUnitTypeScan);
            this.grpLoggingUnit.Controls.Add(this.txtMilliSecond);
            this.grpLoggingUnit.Controls.Add(this.lblMilliSecondUnit);
            this.grpLoggingUnit.Controls.Add(this.rdoLoggingUnitTypeMilliSecond);
            this.grpLoggingUnit.Controls.Add(this.rdoLoggingUnitTypeScan);
            resources.ApplyResources(this.grpLoggingUnit, "grpLoggingUnit");
            this.grpLoggingUnit.Name = "grpLoggingUnit";
            this.grpLoggingUnit.TabStop = false;
            // 
            // lblLoggingUnitTypeMilliSecond
            // 
            resources.ApplyResources(this.lblLoggingUnitTypeMilliSecond, "lblLoggingUnitTypeMilliSecond");
            this.lblLoggingUnitTypeMilliSecond.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingUnitTypeMilliSecond.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingUnitTypeMilliSecond.Name = "lblLoggingUnitTypeMilliSecond";
            // 
            // lblLoggingUnitTypeScan
            // 
            resources.ApplyResources(this.lblLoggingUnitTypeScan, "lblLoggingUnitTypeScan");
            this.lblLoggingUnitTypeScan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingUnitTypeScan.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingUnitTypeScan.Name = "lblLoggingUnitTypeScan";
            // 
            // txtMilliSecond
            // 
            resources.ApplyResources(this.txtMilliSecond, "txtMilliSecond");
            this.txtMilliSecond.IntValue = 0;
            this.txtMilliSecond.IsRequired = true;
            this.txtMilliSecond.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtMilliSecond.Max = 32767;
            this.txtMilliSecond.Min = 1;
            this.txtMilliSecond.Name = "txtMilliSecond";
            this.txtMilliSecond.StringValue = "";
            this.txtMilliSecond.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblMilliSecondUnit
            // 
            resources.ApplyResources(this.lblMilliSecondUnit, "lblMilliSecondUnit");
            this.lblMilliSecondUnit.Name = "lblMilliSecondUnit";
            // 
            // rdoLoggingUnitTypeMilliSecond
            // 
            resources.ApplyResources(this.rdoLoggingUnitTypeMilliSecond, "rdoLoggingUnitTypeMilliSecond");
            this.rdoLoggingUnitTypeMilliSecond.BoolValue = false;
            this.rdoLoggingUnitTypeMilliSecond.Name = "rdoLoggingUnitTypeMilliSecond";
            this.rdoLoggingUnitTypeMilliSecond.TabStop = true;
            this.rdoLoggingUnitTypeMilliSecond.UseVisualStyleBackColor = true;
            this.rdoLoggingUnitTypeMilliSecond.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingUnitTypeScan
            // 
            resources.ApplyResources(this.rdoLoggingUnitTypeScan, "rdoLoggingUnitTypeScan");
            this.rdoLoggingUnitTypeScan.BoolValue = false;
            this.rdoLoggingUnitTypeScan.Name = "rdoLoggingUnitTypeScan";
            this.rdoLoggingUnitTypeScan.TabStop = true;
            this.rdoLoggingUnitTypeScan.UseVisualStyleBackColor = true;
            this.rdoLoggingUnitTypeScan.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingIntervalTypeNormal
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeNormal, "rdoLoggingIntervalTypeNormal");
            this.rdoLoggingIntervalTypeNormal.BoolValue = false;
            this.rdoLoggingIntervalTypeNormal.Name = "rdoLoggingIntervalTypeNormal";
            this.rdoLoggingIntervalTypeNormal.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeNormal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblLoggingIntervalTypeHighSpeed
            // 
            resources.ApplyResources(this.lblLoggingIntervalTypeHighSpeed, "lblLoggingIntervalTypeHighSpeed");
            this.lblLoggingIntervalTypeHighSpeed.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingIntervalTypeHighSpeed.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingIntervalTypeHighSpeed.Name = "lblLoggingIntervalTypeHighSpeed";
            // 
            // rdoLoggingIntervalTypeHighSpeed
            // 
            resources.ApplyResources(this.rdoLoggingIntervalTypeHighSpeed, "rdoLoggingIntervalTypeHighSpeed");
            this.rdoLoggingIntervalTypeHighSpeed.BoolValue = false;
            this.rdoLoggingIntervalTypeHighSpeed.Name = "rdoLoggingIntervalTypeHighSpeed";
            this.rdoLoggingIntervalTypeHighSpeed.UseVisualStyleBackColor = true;
            this.rdoLoggingIntervalTypeHighSpeed.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkContinuous
            // 
            resources.ApplyResources(this.chkContinuous, "chkContinuous");
            this.chkContinuous.BoolValue = false;
            this.chkContinuous.Name = "chkContinuous";
            this.chkContinuous.UseVisualStyleBackColor = true;
            this.chkContinuous.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblContinuous
            // 
            resources.ApplyResources(this.lblContinuous, "lblContinuous");
            this.lblContinuous.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblContinuous.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblContinuous.Name = "lblContinuous";
            // 
            // grpLoggingCaution
            // 
            this.grpLoggingCaution.Controls.Add(this.lblLoggingCaution);
            resources.ApplyResources(this.grpLoggingCaution, "grpLoggingCaution");
            this.grpLoggingCaution.Name = "grpLoggingCaution";
            this.grpLoggingCaution.TabStop = false;
            // 
            // lblLoggingCaution
            // 
            resources.ApplyResources(this.lblLoggingCaution, "lblLoggingCaution");
            this.lblLoggingCaution.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingCaution.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingCaution.Name = "lblLoggingCaution";
            // 
            // grpLoggingGeneralUnit
            // 
            this.grpLoggingGeneralUnit.Controls.Add(this.txtSecond);
            this.grpLoggingGeneralUnit.Controls.Add(this.lblSecondUnit);
            this.grpLoggingGeneralUnit.Controls.Add(this.cmbIntervalTimeUnit);
            this.grpLoggingGeneralUnit.Controls.Add(this.cmbIntervalTime);
            this.grpLoggingGeneralUnit.Controls.Add(this.lblIntervalTime);
            this.grpLoggingGeneralUnit.Controls.Add(this.txtIntervalExample);
            this.grpLoggingGeneralUnit.Controls.Add(this.lblLoggingGeneralUnitTypeInterval);
            this.grpLoggingGeneralUnit.Controls.Add(this.lblLoggingGeneralUnitTypeSecond);
            this.grpLoggingGeneralUnit.Controls.Add(this.rdoLoggingGeneralUnitTypeInterval);
            this.grpLoggingGeneralUnit.Controls.Add(this.rdoLoggingGeneralUnitTypeSecond);
            resources.ApplyResources(this.grpLoggingGeneralUnit, "grpLoggingGeneralUnit");
            this.grpLoggingGeneralUnit.Name = "grpLoggingGeneralUnit";
            this.grpLoggingGeneralUnit.TabStop = false;
            // 
            // txtSecond
            // 
            resources.ApplyResources(this.txtSecond, "txtSecond");
            this.txtSecond.IntValue = 0;
            this.txtSecond.IsRequired = true;
            this.txtSecond.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSecond.Name = "txtSecond";
            this.txtSecond.StringValue = "";
            this.txtSecond.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSecondUnit
            // 
            resources.ApplyResources(this.lblSecondUnit, "lblSecondUnit");
            this.lblSecondUnit.Name = "lblSecondUnit";
            // 
            // cmbIntervalTimeUnit
            // 
            this.cmbIntervalTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTimeUnit, "cmbIntervalTimeUnit");
            this.cmbIntervalTimeUnit.FormattingEnabled = true;
            this.cmbIntervalTimeUnit.IntValue = 0;
            this.cmbIntervalTimeUnit.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbIntervalTimeUnit.Name = "cmbIntervalTimeUnit";
            this.cmbIntervalTimeUnit.ReadOnly = false;
            this.cmbIntervalTimeUnit.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbIntervalTime
            // 
            this.cmbIntervalTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTime, "cmbIntervalTime");
            this.cmbIntervalTime.FormattingEnabled = true;
            this.cmbIntervalTime.IntValue = 0;
            this.cmbIntervalTime.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbIntervalTime.Name = "cmbIntervalTime";
            this.cmbIntervalTime.ReadOnly = false;
            this.cmbIntervalTime.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIntervalTime
            // 
            resources.ApplyResources(this.lblIntervalTime, "lblIntervalTime");
            this.lblIntervalTime.Name = "lblIntervalTime";
            // 
            // txtIntervalExample
            // 
            resources.ApplyResources(this.txtIntervalExample, "txtIntervalExample");
            this.txtIntervalExample.IsRequired = false;
            this.txtIntervalExample.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtIntervalExample.Name = "txtIntervalExample";
            this.txtIntervalExample.ReadOnly = true;
            this.txtIntervalExample.StringValue = "";
            this.txtIntervalExample.TabStop = false;
            // 
            // lblLoggingGeneralUnitTypeInterval
            // 
            resources.ApplyResources(this.lblLoggingGeneralUnitTypeInterval, "lblLoggingGeneralUnitTypeInterval");
            this.lblLoggingGeneralUnitTypeInterval.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingGeneralUnitTypeInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingGeneralUnitTypeInterval.Name = "lblLoggingGeneralUnitTypeInterval";
            // 
            // lblLoggingGeneralUnitTypeSecond
            // 
            resources.ApplyResources(this.lblLoggingGeneralUnitTypeSecond, "lblLoggingGeneralUnitTypeSecond");
            this.lblLoggingGeneralUnitTypeSecond.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLoggingGeneralUnitTypeSecond.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingGeneralUnitTypeSecond.Name = "lblLoggingGeneralUnitTypeSecond";
            // 
            // rdoLoggingGeneralUnitTypeInterval
            // 
            resources.ApplyResources(this.rdoLoggingGeneralUnitTypeInterval, "rdoLoggingGeneralUnitTypeInterval");
            this.rdoLoggingGeneralUnitTypeInterval.BoolValue = false;
            this.rdoLoggingGeneralUnitTypeInterval.Name = "rdoLoggingGeneralUnitTypeInterval";
            this.rdoLoggingGeneralUnitTypeInterval.TabStop = true;
            this.rdoLoggingGeneralUnitTypeInterval.UseVisualStyleBackColor = true;
            this.rdoLoggingGeneralUnitTypeInterval.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoLoggingGeneralUnitTypeSecond
            // 
            resources.ApplyResources(this.rdoLoggingGeneralUnitTypeSecond, "rdoLoggingGeneralUnitTypeSecond");
            this.rdoLoggingGeneralUnitTypeSecond.BoolValue = false;
            this.rdoLoggingGeneralUnitTypeSecond.Name = "rdoLoggingGeneralUnitTypeSecond";
            this.rdoLoggingGeneralUnitTypeSecond.TabStop = true;
            this.rdoLoggingGeneralUnitTypeSecond.UseVisualStyleBackColor = true;
            this.rdoLoggingGeneralUnitTypeSecond.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // LoggingIntervalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grpLoggingGeneralUnit);
            this.Controls.Add(this.grpLoggingCaution);
            this.Controls.Add(this.lblContinuous);
            this.Controls.Add(this.chkContinuous);
            this.Controls.Add(this.lblLoggingIntervalTitle);
            this.Controls.Add(this.lblLoggingIntervalTypeNormal);
            this.Controls.Add(this.grpLoggingUnit);
            this.Controls.Add(this.rdoLoggingIntervalTypeNormal);
            this.Controls.Add(this.lblLoggingIntervalTypeHighSpeed);
            this.Controls.Add(this.rdoLoggingIntervalTypeHighSpeed);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingIntervalControl";
            this.grpLoggingUnit.ResumeLayout(false);
            this.grpLoggingUnit.PerformLayout();
            this.grpLoggingCaution.ResumeLayout(false);
            this.grpLoggingCaution.PerformLayout();
            this.grpLoggingGeneralUnit.ResumeLayout(false);
            this.grpLoggingGeneralUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //================================================================================

        /// <summary>
        /// 記録形式のバックアップ
        /// </summary>
        private LoggingIntervalType loggingIntervalTypeBk = LoggingIntervalType.Normal;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingIntervalControl()
            : base()
        {
            //コンポーネントの初期化
            InitializeComponent();

            //==========

            //入力項目名を設定
            this.txtMilliSecond.ItemName = Resources.LoggingIntervalControlTxtMilliSecondItemName;
            // These ItemName values replace the one InitializeComponent assigned. CheckRequired
            // and CheckConsistency pass them to DataRequiredError, so they name the field in the
            // error message.
            this.txtSecond.ItemName = Resources.LoggingIntervalControlTxtSecondItemName;
            this.cmbIntervalTime.ItemName = Resources.LoggingIntervalControlCmbIntervalTimeItemName;
            this.cmbIntervalTimeUnit.ItemName = Resources.LoggingIntervalControlCmbIntervalTimeUnitItemName;

            //TimeValueDataのマッピングを生成
            SortedList<int, string> timeValueDataMap = new SortedList<int, string>();
            // The keys are TimeValueType members cast to int. SortedList keeps the entries in key
            // order rather than in the order of these Add calls, and a repeated key would make Add
            // throw ArgumentException. The map holds None plus fourteen values.
            timeValueDataMap.Add((int)TimeValueType.None, Resources.TimeValueTypeNoneText);
            timeValueDataMap.Add((int)TimeValueType.Value01, Resources.TimeValueTypeValue01Text);
            timeValueDataMap.Add((int)TimeValueType.Value02, Resources.TimeValueTypeValue02Text);
            timeValueDataMap.Add((int)TimeValueType.Value03, Resources.TimeValueTypeValue03Text);
            timeValueDataMap.Add((int)TimeValueType.Value04, Resources.TimeValueTypeValue04Text);
            timeValueDataMap.Add((int)TimeValueType.Value05, Resources.TimeValueTypeValue05Text);
            timeValueDataMap.Add((int)TimeValueType.Value06, Resources.TimeValueTypeValue06Text);
            timeValueDataMap.Add((int)TimeValueType.Value08, Resources.TimeValueTypeValue08Text);
            timeValueDataMap.Add((int)TimeValueType.Value10, Resources.TimeValueTypeValue10Text);
            timeValueDataMap.Add((int)TimeValueType.Value12, Resources.TimeValueTypeValue12Text);
            timeValueDataMap.Add((int)TimeValueType.Value15, Resources.TimeValueTypeValue15Text);
            timeValueDataMap.Add((int)TimeValueType.Value20, Resources.TimeValueTypeValue20Text);
            timeValueDataMap.Add((int)TimeValueType.Value24, Resources.TimeValueTypeValue24Text);
            timeValueDataMap.Add((int)TimeValueType.Value30, Resources.TimeValueTypeValue30Text);
            timeValueDataMap.Add((int)TimeValueType.Value60, Resources.TimeValueTypeValue60Text);

            // The map is assigned before IntValue so the combo has its entries when the initial
            // selection is set.
            this.cmbIntervalTime.DataMap = timeValueDataMap;
            // Starts at None. EnterPage later replaces this with the stored IIntervalTime.
            this.cmbIntervalTime.IntValue = (int)TimeValueType.None;

            //==========

            //TimeUnitDataのマッピングを生成
            SortedList<int, string> timeUnitDataMap = new SortedList<int, string>();
            // The unit map holds None, Hour, Minute and Second, again ordered by their int key.
            timeUnitDataMap.Add((int)TimeUnitType.None, Resources.TimeUnitTypeNoneText);
            timeUnitDataMap.Add((int)TimeUnitType.Hour, Resources.TimeUnitTypeHourText);
            timeUnitDataMap.Add((int)TimeUnitType.Minute, Resources.TimeUnitTypeMinuteText);
            timeUnitDataMap.Add((int)TimeUnitType.Second, Resources.TimeUnitTypeSecondText);

            this.cmbIntervalTimeUnit.DataMap = timeUnitDataMap;
            // Starts at None until EnterPage loads the stored IntervalTimeUnitType.
            this.cmbIntervalTimeUnit.IntValue = (int)TimeUnitType.None;
        }

        /// <summary>
        /// ページ開始
        /// </summary>
        public override void EnterPage()
        {
            //親クラスの処理
            base.EnterPage();

            //==========

            DataManager dataManager = DataManager.GetInstance();

            //==========

            //データの変更開始
            dataManager.StartChange();

            //==========

            //選択中の項目番号を取得
            int itemNo = this._settingControl.SettingIndex;

            //記録間隔データを形式毎に分けて取得
            LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingIntervalData;

            //==========

            this.isLoaded = false;

            //画面に展開
            //ラジオボタン
            this.rdoLoggingIntervalTypeHighSpeed.BoolValue = loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed;
            // isLoaded was cleared just above, so any change events these assignments raise reach
            // DataChanged without running its checks, resets or dialogs. DataChanged still redraws
            // and sets _isChanged, which is why the flag is cleared again below.
            this.rdoLoggingIntervalTypeNormal.BoolValue = loggingIntervalData.LoggingIntervalType == LoggingIntervalType.Normal;
            // Each radio is set from its own equality test. A stored value that matches neither
            // enum member therefore leaves both radios of the pair false.
            this.rdoLoggingUnitTypeScan.BoolValue = loggingIntervalData.LoggingUnitType == LoggingUnitType.Scan;
            this.rdoLoggingUnitTypeMilliSecond.BoolValue = loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond;

            //テキストボックス
            this.txtMilliSecond.IntValue = loggingIntervalData.IMilliSecond;

            //チェックボックス
            this.chkContinuous.BoolValue = loggingIntervalData.BContinuous;

            //テキストボックス
            this.txtSecond.IntValue = loggingIntervalData.ISecond;

            //ラジオボタン
            this.rdoLoggingGeneralUnitTypeSecond.BoolValue = loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Second;
            // The seconds/interval pair is loaded the same way. RedrawControls decides afterward
            // which of txtSecond and the combos are enabled.
            this.rdoLoggingGeneralUnitTypeInterval.BoolValue = loggingIntervalData.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval;

            //コンボボックス
            this.cmbIntervalTime.IntValue = loggingIntervalData.IIntervalTime;
            // The stored TimeUnitType is cast to int for the combo. LeavePage reverses this with a
            // cast through sbyte.
            this.cmbIntervalTimeUnit.IntValue = (int)loggingIntervalData.IntervalTimeUnitType;

            //==========

            //コントロールの表示更新
            this.RedrawControls(null);

            //==========

            //データに変更が無い状態で表示
            this._isChanged = false;

            // From here on, control events run DataChanged's checks. RedrawControls also starts
            // writing the interval type, unit and continuous choices straight into the stored
            // data. The earlier full redraw ran before this point and wrote nothing.
            this.isLoaded = true;

            // Baseline for DataChanged: only a change from this stored type, Normal to HighSpeed
            // or back, triggers the high-speed checks and CSV date resets.
            loggingIntervalTypeBk = loggingIntervalData.LoggingIntervalType;
        }

        /// <summary>
        /// ページ終了
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            //親クラスの処理を実行
            base.LeavePage(ref isCanceled, isRequiredCheck);

            //==========

            if ((isRequiredCheck) && (false == this.CheckRequired()))
            {
                //キャンセルされたことにして終了
                isCanceled = true;
                // A failed required check writes nothing and skips the commit. This check runs
                // only when the caller passes isRequiredCheck as true.
                return;
            }

            //==========

            DataManager dataManager = DataManager.GetInstance();

            //==========

            //記録間隔データを画面の内容で更新
            LoggingIntervalData loggingIntervalData = new LoggingIntervalData();

            //ラジオボタン
            if (this.rdoLoggingIntervalTypeHighSpeed.BoolValue)
            {
                // The data object is built fresh rather than taken from the array. Any field not
                // set below, or a radio pair with neither radio checked, keeps what the
                // LoggingIntervalData constructor gives it.
                loggingIntervalData.LoggingIntervalType = LoggingIntervalType.HighSpeed;
            }
            if (this.rdoLoggingIntervalTypeNormal.BoolValue)
            {
                loggingIntervalData.LoggingIntervalType = LoggingIntervalType.Normal;
            }
            // The scan/millisecond choice is saved even when high-speed logging is off, because
            // disabling these radios does not clear their Checked state.
            if (this.rdoLoggingUnitTypeScan.BoolValue)
            {
                loggingIntervalData.LoggingUnitType = LoggingUnitType.Scan;
            }
            if (this.rdoLoggingUnitTypeMilliSecond.BoolValue)
            {
                loggingIntervalData.LoggingUnitType = LoggingUnitType.MilliSecond;
            }

            //テキストボックス
            loggingIntervalData.IMilliSecond = this.txtMilliSecond.IntValue;

            //チェックボックス
            loggingIntervalData.BContinuous = this.chkContinuous.BoolValue;

            //テキストボックス
            loggingIntervalData.ISecond = this.txtSecond.IntValue;

            //ラジオボタン
            if (this.rdoLoggingGeneralUnitTypeSecond.BoolValue)
            {
                // The seconds/interval choice is saved regardless of the interval type, in the
                // same way.
                loggingIntervalData.LoggingGeneralUnitType = LoggingGeneralUnitType.Second;
            }
            if (this.rdoLoggingGeneralUnitTypeInterval.BoolValue)
            {
                loggingIntervalData.LoggingGeneralUnitType = LoggingGeneralUnitType.Interval;
            }

            //コンボボックス
            loggingIntervalData.IIntervalTime = this.cmbIntervalTime.IntValue;

            //コンボボックス
            loggingIntervalData.IntervalTimeUnitType = (TimeUnitType)(sbyte)this.cmbIntervalTimeUnit.IntValue;

            //### データ保持処理 ###
            //選択中の項目番号を取得
            int itemNo = this._settingControl.SettingIndex;

            //記録間隔データを選択中の項目番号に対応するインデックスに格納
            dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingIntervalData = loggingIntervalData;

            //==========

            if (false == this.CheckConsistency())
            {
                //キャンセルされたことにして終了
                isCanceled = true;
                // Cancelling here skips OptimizeDeviceData and Commit. The new LoggingIntervalData
                // stays in the array, though, because it was stored before CheckConsistency, which
                // reads the stored copy.
                return;
            }

            //最適化処理
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

            //==========

            try
            {
                //コミット
                dataManager.Commit();
            }

            catch (AppException e)
            {
                //エラー情報からエラー情報の一覧を生成
                e.ShowMessageBox(CLASS_CODE, 0);

                //キャンセルされたことにして終了
                isCanceled = true;
            }
        }

        /// <summary>
        /// 必須入力チェック
        /// </summary>
        private bool CheckRequired()
        {
            // エラーリスト
            List<AppError> errorList = new List<AppError>();

            //ミリ秒が編集可能な状態で、空欄である場合
            if ((this.txtMilliSecond.Enabled) && (string.IsNullOrEmpty(this.txtMilliSecond.Text)))
            {
                //エラー情報を生成（eNO.153）
                DataRequiredError appError = new DataRequiredError(CLASS_CODE, 0, this.txtMilliSecond.ItemName);

                //エラーリストに追加
                errorList.Add(appError);
            }

            //秒が編集可能な状態で、空欄である場合
            if ((this.txtSecond.Enabled) && (string.IsNullOrEmpty(this.txtSecond.Text)))
            {
                //エラー情報を生成（eNO.153）
                DataRequiredError appError = new DataRequiredError(CLASS_CODE, 0, this.txtSecond.ItemName);

                //エラーリストに追加
                errorList.Add(appError);
            }

            //時間(コンボボックス)が編集可能な状態で、選択されていない場合
            if ((this.cmbIntervalTime.Enabled) && ((sbyte)this.cmbIntervalTime.IntValue == 0))
            {
                //エラー情報を生成(eNO.153)
                DataRequiredError appError = new DataRequiredError(CLASS_CODE, 0, this.cmbIntervalTime.ItemName);

                //エラーリストに追加
                errorList.Add(appError);
            }

            //単位(コンボボックス)が編集可能な状態で、選択されていない場合
            if ((this.cmbIntervalTimeUnit.Enabled) && ((sbyte)this.cmbIntervalTimeUnit.IntValue == 0))
            {
                //エラー情報を生成(eNO.153)
                DataRequiredError appError = new DataRequiredError(CLASS_CODE, 0, this.cmbIntervalTimeUnit.ItemName);

                //エラーリストに追加
                errorList.Add(appError);
            }

            //エラーリストから結果情報を生成
            AppCheckResult checkResult = new AppCheckResult(errorList);
            
            // All four conditions are tested before any message appears, so several empty fields
            // end up in the same AppCheckResult. For example, txtMilliSecond and txtSecond both
            // enabled and blank add two entries to errorList. Disabled inputs are never required.
            if (checkResult.IsError)
            {
                //エラーメッセージを表示
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                
                //キャンセルされたことにして終了
                return false;
            }

            // OK
            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        private bool CheckConsistency()
        {
            // Tests run in a fixed order, and the first failure shows its own message and returns
            // false, so later tests are skipped. The combo tests repeat those in CheckRequired
            // because LeavePage calls CheckRequired only when isRequiredCheck is true.
            AppCheckResult checkResult;

            //------------------------------

            CtrlError ctrlError;

            // IntValue is truncated to sbyte before the comparison with zero, so only its low byte
            // decides whether the combo counts as unselected.
            if (((this.cmbIntervalTime.Enabled)) && ((sbyte)this.cmbIntervalTime.IntValue == 0))
            {
                //エラー情報を生成（eNO.153）
                ctrlError = new DataRequiredError(CLASS_CODE, 0, this.cmbIntervalTime.ItemName);
                ctrlError.ShowMessageBox();

                //キャンセルされたことにして終了
                return false;
            }

            //------------------------------

            //------------------------------

            if (((this.cmbIntervalTimeUnit.Enabled)) && ((sbyte)this.cmbIntervalTimeUnit.IntValue == 0))
            {
                //エラー情報を生成（eNO.153）
                ctrlError = new DataRequiredError(CLASS_CODE, 0, this.cmbIntervalTimeUnit.ItemName);
                ctrlError.ShowMessageBox();

                //キャンセルされたことにして終了
                return false;
            }

            //------------------------------

            //------------------------------

            checkResult = DataManager.CheckHighSpeedSettingCount();

            // CheckHighSpeedSettingCount and CheckContinuousSettingCount take no index. They run
            // after LeavePage has already stored this page's data in the array.
            if (checkResult.IsError)
            {
                //エラーメッセージを表示
                checkResult.ShowMessageBox(CLASS_CODE, 0);

                //キャンセルされたことにして終了
                return false;
            }

            //------------------------------

            //------------------------------

            checkResult = DataManager.CheckContinuousSettingCount();

            if (checkResult.IsError)
            {
                //エラーメッセージを表示
                checkResult.ShowMessageBox(CLASS_CODE, 0);

                //キャンセルされたことにして終了
                return false;
            }

            //------------------------------

            //------------------------------

            DataManager dataManager = DataManager.GetInstance();

            // This minimum applies only when the logging type is Always. With HighSpeed and
            // MilliSecond selected, IMilliSecond values 1 and 2 are rejected and 3 or more pass.
            // With the Scan unit the millisecond value is not tested.
            if (dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingTypeData.LoggingType == LoggingType.Always)
            {
                LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData;

                if ((loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed) &&
                    (loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond) &&
                    (loggingIntervalData.IMilliSecond < 3))
                {
                    // A warning-icon CtrlError carries a fixed resource message. Returning false
                    // makes LeavePage cancel without committing.
                    ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.LoggingIntervalDataMilliSecondErrorMessage);
                    ctrlError.ShowMessageBox();

                    //==========

                    //キャンセルされたことにして終了
                    return false;
                }
            }

            //------------------------------

            //------------------------------

            LoggingIntervalData loggingIntervalData2 = dataManager.SettingData.LoggingSettingDataArray[this._settingControl.SettingIndex].LoggingIntervalData;

            // Interval time is validated only for Normal logging with the interval unit.
            // CheckIntervalTime gets the same values the preview box uses, so a red preview under
            // Normal logging means leaving the page fails here.
            if ((loggingIntervalData2.LoggingIntervalType == LoggingIntervalType.Normal) &&
                (loggingIntervalData2.LoggingGeneralUnitType == LoggingGeneralUnitType.Interval))
            {
                int intervalTime = loggingIntervalData2.IIntervalTime;
                TimeUnitType intervalTimeUnitType = loggingIntervalData2.IntervalTimeUnitType;

                string newIntervalTime;
                checkResult = DataManager.CheckIntervalTime(intervalTime, intervalTimeUnitType, out newIntervalTime);

                if (checkResult.IsError)
                {
                    //エラーメッセージを表示
                    checkResult.ShowMessageBox(CLASS_CODE, 0);

                    //キャンセルされたことにして終了
                    return false;
                }
            }

            //------------------------------

            //OK
            return true;
        }

        //--------------------------------------------------------------------------------

        #region イベントハンドラ

        /// <summary>
        /// データ変更時
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Each branch below tests sender, so one call handles only the control that raised the
            // event. Any early return skips both RedrawControls and setting _isChanged.
            if (true == this.isLoaded)
            {
                //==========

                //記録間隔情報：高速(ラジオボタン)
                if (sender == this.rdoLoggingIntervalTypeHighSpeed)
                {
                    // CheckedChanged fires on both checking and unchecking, so only the checked
                    // case is vetted.
                    if (this.rdoLoggingIntervalTypeHighSpeed.Checked == true)
                    {
                        //編集許可対象の高速記録設定の個数チェック
                        AppCheckResult highSpeedSettingsCountCheckResult = DataManager.CheckIntervalTypeHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex);

                        // Checking the Normal radio raises its own CheckedChanged and re-enters
                        // DataChanged. There loggingIntervalTypeBk is still Normal, so that nested
                        // call only redraws and sets _isChanged, and this return needs no redraw
                        // of its own.
                        if (highSpeedSettingsCountCheckResult.IsError)
                        {
                            //チェックボックスを未チェックで同期
                            this.rdoLoggingIntervalTypeNormal.Checked = true;

                            //チェックボックスにフォーカスを戻す
                            this.rdoLoggingIntervalTypeNormal.Select();
                            
                            //エラーメッセージを表示
                            highSpeedSettingsCountCheckResult.ShowMessageBox(CLASS_CODE, 0);

                            //変更の反映を停止
                            return;
                        }
                    }
                }

                //記録間隔情報：連続(チェックボックス)
                if (sender == this.chkContinuous)
                {
                    // Only turning the box on is vetted. Turning it off goes straight through to
                    // the redraw, which writes BContinuous.
                    if (this.chkContinuous.Checked == true)
                    {
                        //実行契機（ステーションNo.）の設定値チェック
                        AppCheckResult stationNoCheckResult = DataManager.CheckDeviceContinuous(this._settingControl.SettingType, this._settingControl.SettingIndex);

                        // Unchecking raises another CheckedChanged with Checked false. That nested
                        // call skips this test and redraws, so the stored BContinuous ends up
                        // false.
                        if (stationNoCheckResult.IsError)
                        {
                            //チェックボックスを未チェックで同期
                            this.chkContinuous.Checked = false;
                            
                            //エラーメッセージを表示
                            stationNoCheckResult.ShowMessageBox(CLASS_CODE, 0);

                            //変更の反映を停止
                            return;
                        }
                    }
                }

                //==========

                DataManager dataManager = DataManager.GetInstance();

                //==========

                //選択中の項目番号を取得
                int itemNo = this._settingControl.SettingIndex;

                //記録csvデータを取得
                LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingCsvData;

                //記録形式：高速(ラジオボタン)
                if (sender == this.rdoLoggingIntervalTypeHighSpeed)
                {
                    // Collects one message part per affected setting. The parts are joined with
                    // line breaks and shown in a single confirmation dialog below.
                    StringBuilder message = new StringBuilder();

                    // loggingIntervalTypeBk is updated only at the end of a fully accepted switch.
                    // A rejected or declined switch therefore leaves it Normal, and the next
                    // attempt repeats every check.
                    if ((this.rdoLoggingIntervalTypeHighSpeed.Checked == true) &&
                        (this.loggingIntervalTypeBk == LoggingIntervalType.Normal))
                    {

                        // 記録形式：高速に変更した場合

                        // 記録トリガータグの設定数オーバーをチェックする
                        AppCheckResult resultError = DataManager.CheckChangeHighSpeedLoggingTriggerFilterCount(itemNo);

                        // チェック結果の確認
                        if (resultError.IsError)
                        {
                            //チェックボックスを未チェックで同期
                            this.rdoLoggingIntervalTypeNormal.Checked = true;

                            //チェックボックスにフォーカスを戻す
                            this.rdoLoggingIntervalTypeNormal.Select();

                            //エラーメッセージを表示
                            resultError.ShowMessageBox(CLASS_CODE, 0);

                            //終了する
                            return;
                        }

                        // 記録トリガ条件設定の設定数オーバーをチェックする
                        if (this._settingControl.ListTabs.Contains(((LoggingControl)this._settingControl).TabPageLoggingTrigger))
                        {
                            // チェック結果取得
                            resultError = DataManager.CheckChangeHighSpeedLoggingTriggerCount(itemNo);

                            // チェック結果の確認
                            if (resultError.IsError)
                            {
                                //チェックボックスを未チェックで同期
                                this.rdoLoggingIntervalTypeNormal.Checked = true;

                                //チェックボックスにフォーカスを戻す
                                this.rdoLoggingIntervalTypeNormal.Select();

                                //エラーメッセージを表示
                                resultError.ShowMessageBox(CLASS_CODE, 0);

                                //終了する
                                return;
                            }
                        }

                        // 記録保存条件設定の設定数オーバーをチェックする
                        if (this._settingControl.ListTabs.Contains(((LoggingControl)this._settingControl).TabPageLoggingSave))
                        {
                            // チェック結果取得
                            resultError = DataManager.CheckChangeHighSpeedLoggingSaveCount(itemNo);

                            // チェック結果の確認
                            if (resultError.IsError)
                            {
                                //チェックボックスを未チェックで同期
                                this.rdoLoggingIntervalTypeNormal.Checked = true;

                                //チェックボックスにフォーカスを戻す
                                this.rdoLoggingIntervalTypeNormal.Select();

                                //エラーメッセージを表示
                                resultError.ShowMessageBox(CLASS_CODE, 0);

                                //終了する
                                return;
                            }
                        }


                        //csv日付タイトルまたはcsv日付書式を操作したかどうか
                        if ((loggingCsvData.BDateOutput == false) || (loggingCsvData.BDateFormat == false))
                        {
                            //csv日付タイトルを初期化(【記録時刻】)
                            loggingCsvData.StrDateTitle = Resources.CsvDataDateTitleInit;

                            //csv日付書式を初期化(【yyyy/MM/dd HH:mm:ss.ms】)
                            loggingCsvData.StrDateFormat = Resources.CsvDataDateFormatInitHighSpeed;
                        }

                        //記録トリガ条件設定を条件比較データ毎に分けて取得し、記録トリガ条件設定の条件比較データの個数が0個より大きい場合
                        if (DataManager.IsConditionCompareHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex))
                        {
                            // _settingControl is cast to LoggingControl to reach its tab pages.
                            // The message part is added only when the trigger tab is in ListTabs.
                            LoggingControl loggingControl = (LoggingControl)this._settingControl;

                            //記録トリガ条件設定タブページが含まれている場合
                            if (this._settingControl.ListTabs.Contains(loggingControl.TabPageLoggingTrigger))
                            {
                                // Each append is preceded by a separator only when text already
                                // exists, so the parts end up one per line with no leading line
                                // break.
                                if (!string.IsNullOrEmpty(message.ToString()))
                                {
                                    message.Append("\r\n");
                                }

                                // Or has its own message. And and any other combination value
                                // share the And message.
                                switch (dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingTriggerData.CombinationType)
                                {
                                    case CombinationType.Or:
                                        message.Append(Resources.InitilizeLoggingTriggerConditionCompareOrHighSpeedMessage);
                                        break;
                                    case CombinationType.And:
                                    default:
                                        message.Append(Resources.InitilizeLoggingTriggerConditionCompareAndHighSpeedMessage);
                                        break;
                                }
                            }
                        }
                        //記録トリガフィルタ設定を取得し、条件比較フィルタの個数が0個より大きい場合
                        //or
                        //大型機能フィルタ設定を取得し、トレース機能フィルタの個数が0個より大きいかまたはFIFO制御フィルタの個数が0個より大きい場合
                        if (DataManager.IsFilterHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex))
                        {
                            // Which filter message applies depends on the logging type. Trigger
                            // uses the trigger-filter message and needs the trigger tab, and every
                            // other type uses the logging-filter message and needs the filter tab.
                            LoggingControl loggingControl = (LoggingControl)this._settingControl;

                            //記録トリガフィルタ設定の場合
                            if (dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingTypeData.LoggingType == LoggingType.Trigger)
                            {
                                //記録トリガ条件設定のタブが含まれる場合
                                if (this._settingControl.ListTabs.Contains(loggingControl.TabPageLoggingTrigger))
                                {
                                    if (!string.IsNullOrEmpty(message.ToString()))
                                    {
                                        message.Append("\r\n");
                                    }

                                    // Added only for Trigger logging with the trigger tab present.
                                    message.Append(Resources.InitilizeTriggerLoggingFilterHighSpeedMessage);
                                }
                            }
                            //記録フィルタ設定の場合
                            else
                            {
                                //記録フィルタ設定タブページが含まれている場合
                                if (this._settingControl.ListTabs.Contains(loggingControl.TabPageLoggingFilter))
                                {
                                    if (!string.IsNullOrEmpty(message.ToString()))
                                    {
                                        message.Append("\r\n");
                                    }

                                    // Added for non-Trigger logging when the filter tab is
                                    // present.
                                    message.Append(Resources.InitilizeLoggingFilterHighSpeedMessage);
                                }
                            }
                        }
                        
                        //記録保存条件を条件比較保存条件データと高速記録保存条件データに分けて取得
                        List<TriggerConditionCompareData> conditionCompareSaveConditionList = DataManager.GetSaveConditionCompareDataList(this._settingControl.SettingType, this._settingControl.SettingIndex, false);
                        // The save conditions are fetched twice, with false and then true as the
                        // last argument. A longer first list triggers the save message; for
                        // example, 3 entries against 1 gives a difference of 2.
                        List<TriggerConditionCompareData> conditionCompareHighSpeedSaveConditionList = DataManager.GetSaveConditionCompareDataList(this._settingControl.SettingType, this._settingControl.SettingIndex, true);
                        
                        //記録保存条件の条件比較保存条件データの個数と、高速記録保存条件データの個数の差が0個より大きい場合
                        if ((conditionCompareSaveConditionList.Count - conditionCompareHighSpeedSaveConditionList.Count) > 0)
                        {
                            LoggingControl loggingControl = (LoggingControl)this._settingControl;

                            //記録保存条件設定タブページが含まれている場合
                            if (this._settingControl.ListTabs.Contains(loggingControl.TabPageLoggingSave))
                            {
                                if (!string.IsNullOrEmpty(message.ToString()))
                                {
                                    message.Append("\r\n");
                                }

                                //記録保存条件設定を取得し、記録条件方式がv
                                LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingSaveData;

                                // Even with a positive difference, the message is added only when
                                // BFileChangeCondition is set. Or picks its own message, and any
                                // other combination picks the And message.
                                if (loggingSaveData.BFileChangeCondition == true)
                                {
                                    switch (loggingSaveData.CombinationType)
                                    {
                                        case CombinationType.Or:
                                            message.Append(Resources.InitilizeLoggingSaveConditionCompareOrHighSpeedMessage);
                                            break;
                                        default:
                                            message.Append(Resources.InitilizeLoggingSaveConditionCompareAndHighSpeedMessage);
                                            break;
                                    }
                                }
                            }
                        }

                        //==========

                        //メッセージがある場合
                        if (!string.IsNullOrEmpty(message.ToString()))
                        {
                            //確認ダイアログのメッセージを設定
                            string errorMessage = string.Format(Resources.InitilizeConfirmMessageFormat, message.ToString());

                            //ダイアログを表示
                            CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, errorMessage);

                            // Only OK continues. Any other result reverts to Normal through the
                            // same re-entrant path as the failed checks, before the three
                            // Initilize calls run. The CSV date title and format set earlier in
                            // this branch stay as set. With an empty message, the dialog and the
                            // three Initilize calls are all skipped.
                            DialogResult result = ctrlError.ShowMessageBox();

                            //処理継続以外のチェック　変更操作が破棄された場合
                            if (result != DialogResult.OK)
                            {
                                //チェックボックスを未チェックで同期
                                this.rdoLoggingIntervalTypeNormal.Checked = true;

                                //チェックボックスにフォーカスを戻す
                                this.rdoLoggingIntervalTypeNormal.Select();

                                //終了する
                                return;
                            }

                            //トリガ条件設定情報の条件比較情報を初期化
                            DataManager.InitilizeConditionCompareHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex);

                            //トリガフィルタ/記録フィルタ設定情報の条件比較フィルタ/条件比較フィルタを初期化
                            DataManager.InitilizeFilterHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex);

                            //記録保存条件設定の保存索引条件比較ファイル切換条件を初期化
                            DataManager.InitilizeSaveConditionCompareHighSpeedData(this._settingControl.SettingType, this._settingControl.SettingIndex);
                        }

                        //==========

                        this.loggingIntervalTypeBk = LoggingIntervalType.HighSpeed;
                    }
                }

                //記録間隔情報：通常(ラジオボタン)
                if (sender == this.rdoLoggingIntervalTypeNormal)
                {
                    // On a real switch back from HighSpeed, this branch only resets CSV date
                    // settings. It runs no count checks and asks for no confirmation.
                    StringBuilder message = new StringBuilder();

                    // The reset applies when either CSV flag is false. The format follows
                    // whichever general-unit radio is checked at that moment, and if neither is
                    // checked only the title is reset.
                    if ((this.rdoLoggingIntervalTypeNormal.Checked == true) &&
                        (this.loggingIntervalTypeBk == LoggingIntervalType.HighSpeed))
                    {
                        //csv日付タイトルまたはCSV日付書式を操作したかどうか
                        if ((loggingCsvData.BDateOutput == false) || (loggingCsvData.BDateFormat == false))
                        {
                            //csv日付タイトルを初期化(【記録時刻】)
                            loggingCsvData.StrDateTitle = Resources.CsvDataDateTitleInit;

                            //記録時間間隔が秒の場合
                            if (this.rdoLoggingGeneralUnitTypeSecond.Checked)
                            {
                                //csv日付書式を初期化(【yyyy/MM/dd HH:mm:ss】)
                                loggingCsvData.StrDateFormat = Resources.CsvDataDateFormatInitNormal;
                            }

                            //記録時間間隔が時間の場合
                            if (this.rdoLoggingGeneralUnitTypeInterval.Checked)
                            {
                                //csv日付書式を初期化(【yyyy/MM/dd HH】)
                                loggingCsvData.StrDateFormat = Resources.CsvDataDateFormatInitNormalInterval;
                            }
                        }

                        //==========

                        this.loggingIntervalTypeBk = LoggingIntervalType.Normal;
                    }
                }

                //記録形式：時間間隔が秒(ラジオボタン)
                if (sender == this.rdoLoggingGeneralUnitTypeSecond)
                {
                    //csv日付書式を操作したかどうか
                    if (loggingCsvData.BDateFormat == false)
                    {
                        // This handler also runs for the radio being unchecked, so the Checked
                        // test limits the reset to the newly selected one. Unlike the
                        // interval-type branches, only BDateFormat is consulted here.
                        if (this.rdoLoggingGeneralUnitTypeSecond.Checked == true)
                        {
                            //csv日付書式を初期化(【yyyy/MM/dd HH:mm:ss】)
                            loggingCsvData.StrDateFormat = Resources.CsvDataDateFormatInitNormal;
                        }
                    }
                }

                //記録形式：時間間隔が時間(ラジオボタン)
                if (sender == this.rdoLoggingGeneralUnitTypeInterval)
                {
                    //csv日付書式を操作したかどうか
                    if (loggingCsvData.BDateFormat == false)
                    {
                        // Same rule as the seconds radio: only the newly checked interval radio
                        // resets the format, and only while BDateFormat is false.
                        if (this.rdoLoggingGeneralUnitTypeInterval.Checked == true)
                        {
                            //csv日付書式を初期化(【yyyy/MM/dd HH】)
                            loggingCsvData.StrDateFormat = Resources.CsvDataDateFormatInitNormalInterval;
                        }
                    }
                }
            }

            //コントロールの表示更新
            this.RedrawControls(sender);
            
            //データ変更フラグを立てる
            this._isChanged = true;
        }

        /// <summary>
        /// コントロールの表示更新
        /// </summary>
        private void RedrawControls(object sender)
        {
            // Null means a full refresh. Starting from both interval-type radios cascades to every
            // dependent control, because each branch below recurses into the controls it governs,
            // such as HighSpeed to the millisecond radio to txtMilliSecond.
            if (null == sender)
            {
                //レイアウト更新
                RedrawControls(this.rdoLoggingIntervalTypeHighSpeed);
                // Normal is handled second. The combos depend on Normal as well as on the interval
                // radio, so their final state comes from this call.
                RedrawControls(this.rdoLoggingIntervalTypeNormal);
            }

            //記録間隔情報：高速(ラジオボタン)
            if (sender == this.rdoLoggingIntervalTypeHighSpeed)
            {
                // Enabling or disabling leaves the Checked state of the unit radios and the
                // continuous box unchanged, so LeavePage still saves those values.
                if (this.rdoLoggingIntervalTypeHighSpeed.Checked)
                {
                    this.rdoLoggingUnitTypeScan.Enabled = true;
                    this.rdoLoggingUnitTypeMilliSecond.Enabled = true;
                    this.chkContinuous.Enabled = true;
                }
                else
                {
                    this.rdoLoggingUnitTypeScan.Enabled = false;
                    this.rdoLoggingUnitTypeMilliSecond.Enabled = false;
                    this.chkContinuous.Enabled = false;
                }

                //レイアウト更新
                RedrawControls(this.rdoLoggingUnitTypeMilliSecond);
            }

            //記録間隔情報：記録ユニット（ミリ秒）(ラジオボタン)
            if (sender == this.rdoLoggingUnitTypeMilliSecond)
            {
                // txtMilliSecond follows only this radio's Checked state. CheckRequired therefore
                // still demands a value under Normal logging if the millisecond radio remains
                // checked.
                if (this.rdoLoggingUnitTypeMilliSecond.Checked)
                {
                    this.txtMilliSecond.Enabled = true;
                }
                else
                {
                    this.txtMilliSecond.Enabled = false;
                }
            }

            //記録間隔情報：通常(ラジオボタン)
            if (sender == this.rdoLoggingIntervalTypeNormal)
            {
                // Disabling the two general-unit radios under HighSpeed keeps their Checked state.
                // The nested calls below then decide the enabled state of txtSecond and the
                // combos.
                if (this.rdoLoggingIntervalTypeNormal.Checked)
                {
                    this.rdoLoggingGeneralUnitTypeSecond.Enabled = true;
                    this.rdoLoggingGeneralUnitTypeInterval.Enabled = true;
                }
                else
                {
                    this.rdoLoggingGeneralUnitTypeSecond.Enabled = false;
                    this.rdoLoggingGeneralUnitTypeInterval.Enabled = false;
                }

                //レイアウト更新
                RedrawControls(this.rdoLoggingGeneralUnitTypeSecond);
                RedrawControls(this.rdoLoggingGeneralUnitTypeInterval);
            }

            //記録間隔情報：汎用記録ユニット（秒間隔）(ラジオボタン)
            if (sender == this.rdoLoggingGeneralUnitTypeSecond)
            {
                // txtSecond follows only this radio, whatever the interval type.
                if (this.rdoLoggingGeneralUnitTypeSecond.Checked)
                {
                    this.txtSecond.Enabled = true;
                }
                else
                {
                    this.txtSecond.Enabled = false;
                }
            }

            //記録間隔情報：汎用記録ユニット（時間）(ラジオボタン)
            if (sender == this.rdoLoggingGeneralUnitTypeInterval)
            {
                // Unlike the other inputs, the combos need both the interval radio and Normal
                // checked. They are therefore disabled under HighSpeed even when the interval
                // radio stays checked, which stops CheckRequired and CheckConsistency from
                // demanding a selection then.
                if (this.rdoLoggingGeneralUnitTypeInterval.Checked && this.rdoLoggingIntervalTypeNormal.Checked)
                {
                    this.cmbIntervalTime.Enabled = true;
                    this.cmbIntervalTimeUnit.Enabled = true;
                }
                else
                {
                    this.cmbIntervalTime.Enabled = false;
                    this.cmbIntervalTimeUnit.Enabled = false;
                }

                //レイアウト更新
                RedrawControls(this.cmbIntervalTime);
                // Recursing with each combo as sender reaches RedrawLabels twice. Each pass
                // rebuilds the preview from the current selections.
                RedrawControls(this.cmbIntervalTimeUnit);
            }

            //記録間隔情報：時間(コンボボックス)
            if (sender == cmbIntervalTime)
            {
                //ラベルの再描画
                RedrawLabels();
            }

            //記録間隔情報：単位(コンボボックス)
            if (sender == this.cmbIntervalTimeUnit)
            {
                //ラベルの再描画
                RedrawLabels();
            }

            //記録形式：高速（ラジオボタン）
            //記録形式：通常（ラジオボタン）
            //記録測定ユニット：スキャン（ラジオボタン）
            //記録測定ユニット：ミリ秒（ラジオボタン）
            //連続（チェックボックス）
            if ((sender == this.rdoLoggingIntervalTypeHighSpeed)
                || (sender == this.rdoLoggingIntervalTypeNormal)
                || (sender == this.rdoLoggingUnitTypeScan)
                || (sender == this.rdoLoggingUnitTypeMilliSecond)
                || (sender == this.chkContinuous))
            {
                // Write-back happens only after load, and only for these five senders. The stored
                // interval type, unit and continuous flag follow the screen as soon as
                // DataChanged's checks have passed, without waiting for LeavePage.
                if (this.isLoaded == true)
                {
                    //選択中の項目番号を取得
                    int itemNo = this._settingControl.SettingIndex;

                    // The DataManager singleton is fetched again because RedrawControls also runs
                    // from EnterPage and from nested calls.
                    DataManager dataManager = DataManager.GetInstance();

                    //記録間隔データを形式毎に分けて取得
                    LoggingIntervalData loggingIntervalData = dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingIntervalData;

                    //ラジオボタン
                    if (this.rdoLoggingIntervalTypeHighSpeed.BoolValue)
                    {
                        // The object taken from the array is changed and stored back at the same
                        // index. The millisecond value, seconds and combo values are not written
                        // here and wait for LeavePage.
                        loggingIntervalData.LoggingIntervalType = LoggingIntervalType.HighSpeed;
                    }
                    if (this.rdoLoggingIntervalTypeNormal.BoolValue)
                    {
                        loggingIntervalData.LoggingIntervalType = LoggingIntervalType.Normal;
                    }
                    if (this.rdoLoggingUnitTypeScan.BoolValue)
                    {
                        loggingIntervalData.LoggingUnitType = LoggingUnitType.Scan;
                    }
                    if (this.rdoLoggingUnitTypeMilliSecond.BoolValue)
                    {
                        loggingIntervalData.LoggingUnitType = LoggingUnitType.MilliSecond;
                    }

                    //チェックボックス
                    loggingIntervalData.BContinuous = this.chkContinuous.BoolValue;

                    //記録間隔情報を選択中の項目番号に対応するインデックスに格納
                    dataManager.SettingData.LoggingSettingDataArray[itemNo].LoggingIntervalData = loggingIntervalData;
                }
            }
        }

        /// <summary>
        /// ラベルの再描画
        /// </summary>
        private void RedrawLabels()
        {
            // The preview is filled whenever the interval radio is checked, even under HighSpeed.
            // Otherwise it is cleared.
            if (this.rdoLoggingGeneralUnitTypeInterval.Checked)
            {
                int intervalTime = this.cmbIntervalTime.IntValue;

                // The same int-to-sbyte-to-TimeUnitType conversion LeavePage uses when storing the
                // unit.
                TimeUnitType intervalTimeUnitType = (TimeUnitType)(sbyte)this.cmbIntervalTimeUnit.IntValue;

                string newIntervalTime;
                // CheckIntervalTime returns both the check result and the text to show. The text
                // is displayed either way, and only its color differs.
                AppCheckResult checkResult = DataManager.CheckIntervalTime(intervalTime, intervalTimeUnitType, out newIntervalTime);

                if (!checkResult.IsError)
                {
                    this.txtIntervalExample.BackColor = this.txtIntervalExample.BackColor;
                    // A passing check shows the text in the normal window text color.
                    this.txtIntervalExample.ForeColor = SystemColors.WindowText;
                    this.txtIntervalExample.Text = newIntervalTime;
                }
                else
                {
                    this.txtIntervalExample.BackColor = this.txtIntervalExample.BackColor;
                    // A failing check still shows the returned text, but in red.
                    this.txtIntervalExample.ForeColor = Color.Red;
                    this.txtIntervalExample.Text = newIntervalTime;
                }
            }
            else
            {
                // Cleared whenever the interval radio is not checked, including when the seconds
                // radio is chosen.
                this.txtIntervalExample.Text = string.Empty;
            }
        }

        #endregion イベントハンドラ
    }
}
