/*
 * Edits the time settings held in the shared DataManager's TimeData: the clock source (CPU or
 * SNTP), the SNTP address, the time zone, a summer-time range given either by week or by date, and
 * a sync timing that is either an interval or an hour, minute and set of weekdays. EnterForm calls
 * StartChange, copies TimeData into the controls, runs RedrawControls(null) to set which controls
 * are enabled, then clears _isChanged. Every input's change event goes to DataChanged, which
 * reruns the enable cascade for its sender. LeaveForm checks the enabled required inputs, builds a
 * new TimeData, stores it, checks month/day consistency and commits, setting isCanceled on any
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
    /// <summary>
    /// システム時計設定コントロールクラスです。
    /// </summary>
    public class SystemTimeControl : FormControl
    {
        #region フィールド（プライベート定数）

        /// <summary>
        /// クラスコード定数です。
        /// </summary>
        private const ushort CLASS_CODE = 0x0404;

        /// <summary>
        /// データグリッド行開始インデックス定数です。
        /// </summary>
        private const int DATA_GRID_START_ROW = 1;

        /// <summary>
        /// データグリッド行終了インデックス定数です。
        /// </summary>
        private const int DATA_GRID_END_ROW = 2;

        #endregion

        #region フィールド（デザイナ）

        /// <summary>
        /// Container that owns every component constructed with "this.components" in
        /// InitializeComponent: the custom radio buttons, combo boxes, check boxes and both grids.
        /// Dispose(true) releases them through this one object. The IP-address and integer text
        /// boxes are created without it and are disposed through the control tree instead.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Title label at the top of the panel. Its text and layout come from the resource file
        /// through ApplyResources, as they do for every label here.
        /// </summary>
        private System.Windows.Forms.Label lblSystemTimeTitle;
        /// <summary>
        /// Outer box holding the CPU/SNTP radios, the SNTP address and the time zone. It also nests
        /// grpSynchronousTiming and grpSummerTime, so every editable input on the panel sits under
        /// this group.
        /// </summary>
        private System.Windows.Forms.GroupBox grpSynchronous;
        /// <summary>
        /// Heading labels such as this one are colored CadetBlue in InitializeComponent and carry
        /// no logic; this class never reads their text.
        /// </summary>
        private System.Windows.Forms.Label lblSynchronousSntp;
        private System.Windows.Forms.Label lblSynchronous;
        private System.Windows.Forms.Label lblSynchronousCpu;
        /// <summary>
        /// Box for the sync-timing choice. It holds the cycle and time radios plus the inputs each
        /// one unlocks: the interval text box, the hour and minute combos, and the seven weekday
        /// boxes.
        /// </summary>
        private System.Windows.Forms.GroupBox grpSynchronousTiming;
        private System.Windows.Forms.Label lblSynchronousTiming;
        private System.Windows.Forms.Label lblSynchronousInterval;
        private System.Windows.Forms.Label lblWeekday;
        private System.Windows.Forms.Label lblTime;
        /// <summary>
        /// Weekday check boxes, listed from Saturday to Sunday in these fields. RedrawControls
        /// enables all seven only while rdoSynchronousTimingTime is checked, and LeaveForm copies
        /// each BoolValue to the matching TimeData flag. CheckRequired has no rule for them, so
        /// leaving every day unticked passes validation.
        /// </summary>
        private CustomCheckBox chkSaturday;
        private CustomCheckBox chkFriday;
        private CustomCheckBox chkThursday;
        private CustomCheckBox chkWednesday;
        private CustomCheckBox chkTuesday;
        private CustomCheckBox chkMonday;
        private CustomCheckBox chkSunday;
        private System.Windows.Forms.Label lblSynchronousIntervalUnit;
        /// <summary>
        /// Cycle-timing radio. While it is checked, RedrawControls enables txtSynchronousInterval;
        /// the radio itself is enabled only while rdoSynchronousSntp is checked.
        /// </summary>
        private CustomRadioButton rdoSynchronousTimingCycle;
        /// <summary>
        /// Time-of-day timing radio. While it is checked, RedrawControls enables cmbHour, cmbMinute
        /// and the seven weekday boxes; like the cycle radio, it is enabled only while SNTP is
        /// chosen.
        /// </summary>
        private CustomRadioButton rdoSynchronousTimingTime;
        private System.Windows.Forms.Label lblIpAddress;
        private System.Windows.Forms.Label lblTimeZone;
        /// <summary>
        /// Summer-time box nested in grpSynchronous. It holds the on/off check box, the week/date
        /// radios and the two grids those radios select between.
        /// </summary>
        private System.Windows.Forms.GroupBox grpSummerTime;
        private System.Windows.Forms.Label lblSummerTimeDate;
        private System.Windows.Forms.Label lblSummerTimeWeek;
        private System.Windows.Forms.Label lblSummerTime;
        /// <summary>
        /// Date-form summer-time grid. InitializeComponent gives it three rows: row 0 is the
        /// header, DATA_GRID_START_ROW (1) holds the start and DATA_GRID_END_ROW (2) holds the end.
        /// Column 0 holds the row label; columns 1 to 3 hold month, day and time, which the
        /// constructor types as sbyte, sbyte and int.
        /// </summary>
        private CustomFlexGrid grdDateSpecify;
        /// <summary>
        /// Week-form summer-time grid. It has the same three rows as grdDateSpecify but four value
        /// columns: 1 month, 2 week and 3 weekday (all sbyte), and 4 time (int).
        /// </summary>
        private CustomFlexGrid grdWeekSpecify;
        /// <summary>
        /// Date-form radio; while it is checked, RedrawControls enables grdDateSpecify.
        /// </summary>
        private CustomRadioButton rdoSummerTimeDate;
        /// <summary>
        /// Week-form radio; while it is checked, RedrawControls enables grdWeekSpecify. The radio
        /// itself is enabled only when chkSummerTime is both checked and enabled.
        /// </summary>
        private CustomRadioButton rdoSummerTimeWeek;
        /// <summary>
        /// SNTP server address. The designer sets IsRequired to false, so the requirement is
        /// applied by CheckRequired instead, and only while the box is enabled, that is, while
        /// rdoSynchronousSntp is checked.
        /// </summary>
        private CustomIpAddressTextBox txtSntpServer;
        /// <summary>
        /// Sync interval. The designer bounds it to Min 1 and Max 1440 and marks it required;
        /// CheckRequired separately rejects empty Text while the box is enabled. EnterForm and
        /// LeaveForm move the value between IntValue and TimeData.IInterval.
        /// </summary>
        private CustomIntegerTextBox txtSynchronousInterval;
        /// <summary>
        /// Time-zone combo. Its DataMap keys are the ints in the constructor's time-zone list, and
        /// EnterForm and LeaveForm cast between that int and TimeZoneType, so the list keys and the
        /// enum values have to agree.
        /// </summary>
        private CustomComboBox cmbTimeZone;
        /// <summary>
        /// Minute combo for time-of-day syncing. Its map runs from -1 (the None text) through 59,
        /// and the None entry is what CheckRequired rejects while the combo is enabled.
        /// </summary>
        private CustomComboBox cmbMinute;
        /// <summary>
        /// Hour combo for time-of-day syncing. Its map runs from -1 (the None text) through 23.
        /// </summary>
        private CustomComboBox cmbHour;
        /// <summary>
        /// CPU-source radio. Its CheckedChanged reaches DataChanged, but RedrawControls has no
        /// branch for it, so the enabled states are recomputed through the SNTP radio's own event.
        /// </summary>
        private CustomRadioButton rdoSynchronousCpu;
        /// <summary>
        /// SNTP-source radio and the root of the enable cascade in RedrawControls. Its Checked
        /// state enables or disables the address, the time zone, the summer-time switch and both
        /// timing radios, and everything below them follows.
        /// </summary>
        private CustomRadioButton rdoSynchronousSntp;
        /// <summary>
        /// Summer-time switch. RedrawControls enables the week/date radios only while this box is
        /// both checked and enabled.
        /// </summary>
        private CustomCheckBox chkSummerTime;

        #endregion

        #region メソッド（デザイナ）

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where managed components must not be
            // touched. The null test covers a dispose that runs before InitializeComponent has
            // assigned the container.
            if (disposing && (components != null))
            {
                // Disposes every component that was registered with the container in
                // InitializeComponent.
                components.Dispose();
            }
            // Runs on both paths. The base Control disposal also disposes the child controls in
            // the Controls tree, which covers the text boxes and labels that components does not
            // hold.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemTimeControl));
            this.lblSystemTimeTitle = new System.Windows.Forms.Label();
            this.grpSynchronous = new System.Windows.Forms.GroupBox();
            this.rdoSynchronousSntp = new CustomRadioButton(this.components);
            this.rdoSynchronousCpu = new CustomRadioButton(this.components);
            this.cmbTimeZone = new CustomComboBox(this.components);
            this.txtSntpServer = new CustomIpAddressTextBox();
            this.lblSynchronousSntp = new System.Windows.Forms.Label();
            this.lblSynchronous = new System.Windows.Forms.Label();
            this.lblSynchronousCpu = new System.Windows.Forms.Label();
            this.grpSynchronousTiming = new System.Windows.Forms.GroupBox();
            this.cmbMinute = new CustomComboBox(this.components);
            this.cmbHour = new CustomComboBox(this.components);
            this.txtSynchronousInterval = new CustomIntegerTextBox();
            this.lblSynchronousTiming = new System.Windows.Forms.Label();
            this.lblSynchronousInterval = new System.Windows.Forms.Label();
            this.lblWeekday = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.chkSaturday = new CustomCheckBox(this.components);
            this.chkFriday = new CustomCheckBox(this.components);
            this.chkThursday = new CustomCheckBox(this.components);
            this.chkWednesday = new CustomCheckBox(this.components);
            this.chkTuesday = new CustomCheckBox(this.components);
            this.chkMonday = new CustomCheckBox(this.components);
            this.chkSunday = new CustomCheckBox(this.components);
            this.lblSynchronousIntervalUnit = new System.Windows.Forms.Label();
            this.rdoSynchronousTimingCycle = new CustomRadioButton(this.components);
            this.rdoSynchronousTimingTime = new CustomRadioButton(this.components);
            this.lblIpAddress = new System.Windows.Forms.Label();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.grpSummerTime = new System.Windows.Forms.GroupBox();
            this.chkSummerTime = new CustomCheckBox(this.components);
            this.lblSummerTimeDate = new System.Windows.Forms.Label();
            this.lblSummerTimeWeek = new System.Windows.Forms.Label();
            this.lblSummerTime = new System.Windows.Forms.Label();
            this.grdDateSpecify = new CustomFlexGrid(this.components);
            this.grdWeekSpecify = new CustomFlexGrid(this.components);
            this.rdoSummerTimeDate = new CustomRadioButton(this.components);
            this.rdoSummerTimeWeek = new CustomRadioButton(this.components);
            this.grpSynchronous.SuspendLayout();
            this.grpSynchronousTiming.SuspendLayout();
            this.grpSummerTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDateSpecify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekSpecify)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSystemTimeTitle
            // 
            resources.ApplyResources(this.lblSystemTimeTitle, "lblSystemTimeTitle");
            this.lblSystemTimeTitle.Name = "lblSystemTimeTitle";
            // 
            // grpSynchronous
            // 
            this.grpSynchronous.Controls.Add(this.rdoSynchronousSntp);
            this.grpSynchronous.Controls.Add(this.rdoSynchronousCpu);
            this.grpSynchronous.Controls.Add(this.cmbTimeZone);
            this.grpSynchronous.Controls.Add(this.txtSntpServer);
            this.grpSynchronous.Controls.Add(this.lblSynchronousSntp);
            this.grpSynchronous.Controls.Add(this.lblSynchronous);
            this.grpSynchronous.Controls.Add(this.lblSynchronousCpu);
            this.grpSynchronous.Controls.Add(this.grpSynchronousTiming);
            this.grpSynchronous.Controls.Add(this.lblIpAddress);
            this.grpSynchronous.Controls.Add(this.lblTimeZone);
            this.grpSynchronous.Controls.Add(this.grpSummerTime);
            resources.ApplyResources(this.grpSynchronous, "grpSynchronous");
            this.grpSynchronous.Name = "grpSynchronous";
            this.grpSynchronous.TabStop = false;
            // 
            // rdoSynchronousSntp
            // 
            resources.ApplyResources(this.rdoSynchronousSntp, "rdoSynchronousSntp");
            this.rdoSynchronousSntp.BoolValue = false;
            this.rdoSynchronousSntp.Name = "rdoSynchronousSntp";
            this.rdoSynchronousSntp.TabStop = true;
            this.rdoSynchronousSntp.UseVisualStyleBackColor = true;
            this.rdoSynchronousSntp.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSynchronousCpu
            // 
            resources.ApplyResources(this.rdoSynchronousCpu, "rdoSynchronousCpu");
            this.rdoSynchronousCpu.BoolValue = false;
            this.rdoSynchronousCpu.Name = "rdoSynchronousCpu";
            this.rdoSynchronousCpu.TabStop = true;
            this.rdoSynchronousCpu.UseVisualStyleBackColor = true;
            this.rdoSynchronousCpu.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.BackColor = System.Drawing.SystemColors.Window;
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTimeZone, "cmbTimeZone");
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.IntValue = 0;
            this.cmbTimeZone.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.ReadOnly = false;
            this.cmbTimeZone.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSntpServer
            // 
            resources.ApplyResources(this.txtSntpServer, "txtSntpServer");
            this.txtSntpServer.IsRequired = false;
            this.txtSntpServer.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSntpServer.Name = "txtSntpServer";
            this.txtSntpServer.StringValue = "";
            this.txtSntpServer.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSynchronousSntp
            // 
            resources.ApplyResources(this.lblSynchronousSntp, "lblSynchronousSntp");
            this.lblSynchronousSntp.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSynchronousSntp.Name = "lblSynchronousSntp";
            // 
            // lblSynchronous
            // 
            resources.ApplyResources(this.lblSynchronous, "lblSynchronous");
            this.lblSynchronous.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSynchronous.Name = "lblSynchronous";
            // 
            // lblSynchronousCpu
            // 
            resources.ApplyResources(this.lblSynchronousCpu, "lblSynchronousCpu");
            this.lblSynchronousCpu.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSynchronousCpu.Name = "lblSynchronousCpu";
            // 
            // grpSynchronousTiming
            // 
            this.grpSynchronousTiming.Controls.Add(this.cmbMinute);
            this.grpSynchronousTiming.Controls.Add(this.cmbHour);
            this.grpSynchronousTiming.Controls.Add(this.txtSynchronousInterval);
            this.grpSynchronousTiming.Controls.Add(this.lblSynchronousTiming);
            this.grpSynchronousTiming.Controls.Add(this.lblSynchronousInterval);
            this.grpSynchronousTiming.Controls.Add(this.lblWeekday);
            this.grpSynchronousTiming.Controls.Add(this.lblTime);
            this.grpSynchronousTiming.Controls.Add(this.chkSaturday);
            this.grpSynchronousTiming.Controls.Add(this.chkFriday);
            this.grpSynchronousTiming.Controls.Add(this.chkThursday);
            this.grpSynchronousTiming.Controls.Add(this.chkWednesday);
            this.grpSynchronousTiming.Controls.Add(this.chkTuesday);
            this.grpSynchronousTiming.Controls.Add(this.chkMonday);
            this.grpSynchronousTiming.Controls.Add(this.chkSunday);
            this.grpSynchronousTiming.Controls.Add(this.lblSynchronousIntervalUnit);
            this.grpSynchronousTiming.Controls.Add(this.rdoSynchronousTimingCycle);
            this.grpSynchronousTiming.Controls.Add(this.rdoSynchronousTimingTime);
            resources.ApplyResources(this.grpSynchronousTiming, "grpSynchronousTiming");
            this.grpSynchronousTiming.Name = "grpSynchronousTiming";
            this.grpSynchronousTiming.TabStop = false;
            // 
            // cmbMinute
            // 
            this.cmbMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cmbMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMinute, "cmbMinute");
            this.cmbMinute.FormattingEnabled = true;
            this.cmbMinute.IntValue = 0;
            this.cmbMinute.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbMinute.Name = "cmbMinute";
            this.cmbMinute.ReadOnly = false;
            this.cmbMinute.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbHour
            // 
            this.cmbHour.BackColor = System.Drawing.SystemColors.Window;
            this.cmbHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbHour, "cmbHour");
            this.cmbHour.FormattingEnabled = true;
            this.cmbHour.IntValue = 0;
            this.cmbHour.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.ReadOnly = false;
            this.cmbHour.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtSynchronousInterval
            // 
            resources.ApplyResources(this.txtSynchronousInterval, "txtSynchronousInterval");
            this.txtSynchronousInterval.IntValue = 0;
            this.txtSynchronousInterval.IsRequired = true;
            this.txtSynchronousInterval.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtSynchronousInterval.Max = 1440;
            this.txtSynchronousInterval.Min = 1;
            this.txtSynchronousInterval.Name = "txtSynchronousInterval";
            this.txtSynchronousInterval.StringValue = "";
            this.txtSynchronousInterval.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSynchronousTiming
            // 
            resources.ApplyResources(this.lblSynchronousTiming, "lblSynchronousTiming");
            this.lblSynchronousTiming.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSynchronousTiming.Name = "lblSynchronousTiming";
            // 
            // lblSynchronousInterval
            // 
            resources.ApplyResources(this.lblSynchronousInterval, "lblSynchronousInterval");
            this.lblSynchronousInterval.Name = "lblSynchronousInterval";
            // 
            // lblWeekday
            // 
            resources.ApplyResources(this.lblWeekday, "lblWeekday");
            this.lblWeekday.Name = "lblWeekday";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // chkSaturday
            // 
            resources.ApplyResources(this.chkSaturday, "chkSaturday");
            this.chkSaturday.BoolValue = false;
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.UseVisualStyleBackColor = true;
            this.chkSaturday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkFriday
            // 
            resources.ApplyResources(this.chkFriday, "chkFriday");
            this.chkFriday.BoolValue = false;
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.UseVisualStyleBackColor = true;
            this.chkFriday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkThursday
            // 
            resources.ApplyResources(this.chkThursday, "chkThursday");
            this.chkThursday.BoolValue = false;
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.UseVisualStyleBackColor = true;
            this.chkThursday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkWednesday
            // 
            resources.ApplyResources(this.chkWednesday, "chkWednesday");
            this.chkWednesday.BoolValue = false;
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.UseVisualStyleBackColor = true;
            this.chkWednesday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkTuesday
            // 
            resources.ApplyResources(this.chkTuesday, "chkTuesday");
            this.chkTuesday.BoolValue = false;
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.UseVisualStyleBackColor = true;
            this.chkTuesday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkMonday
            // 
            resources.ApplyResources(this.chkMonday, "chkMonday");
            this.chkMonday.BoolValue = false;
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.UseVisualStyleBackColor = true;
            this.chkMonday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkSunday
            // 
            resources.ApplyResources(this.chkSunday, "chkSunday");
            this.chkSunday.BoolValue = false;
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.UseVisualStyleBackColor = true;
            this.chkSunday.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSynchronousIntervalUnit
            // 
            resources.ApplyResources(this.lblSynchronousIntervalUnit, "lblSynchronousIntervalUnit");
            this.lblSynchronousIntervalUnit.Name = "lblSynchronousIntervalUnit";
            // 
            // rdoSynchronousTimingCycle
            // 
            resources.ApplyResources(this.rdoSynchronousTimingCycle, "rdoSynchronousTimingCycle");
            this.rdoSynchronousTimingCycle.BoolValue = false;
            this.rdoSynchronousTimingCycle.Name = "rdoSynchronousTimingCycle";
            this.rdoSynchronousTimingCycle.TabStop = true;
            this.rdoSynchronousTimingCycle.UseVisualStyleBackColor = true;
            this.rdoSynchronousTimingCycle.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSynchronousTimingTime
            // 
            resources.ApplyResources(this.rdoSynchronousTimingTime, "rdoSynchronousTimingTime");
            this.rdoSynchronousTimingTime.BoolValue = false;
            this.rdoSynchronousTimingTime.Name = "rdoSynchronousTimingTime";
            this.rdoSynchronousTimingTime.TabStop = true;
            this.rdoSynchronousTimingTime.UseVisualStyleBackColor = true;
            this.rdoSynchronousTimingTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblIpAddress
            // 
            resources.ApplyResources(this.lblIpAddress, "lblIpAddress");
            this.lblIpAddress.Name = "lblIpAddress";
            // 
            // lblTimeZone
            // 
            resources.ApplyResources(this.lblTimeZone, "lblTimeZone");
            this.lblTimeZone.Name = "lblTimeZone";
            // 
            // grpSummerTime
            // 
            this.grpSummerTime.Controls.Add(this.chkSummerTime);
            this.grpSummerTime.Controls.Add(this.lblSummerTimeDate);
            this.grpSummerTime.Controls.Add(this.lblSummerTimeWeek);
            this.grpSummerTime.Controls.Add(this.lblSummerTime);
            this.grpSummerTime.Controls.Add(this.grdDateSpecify);
            this.grpSummerTime.Controls.Add(this.grdWeekSpecify);
            this.grpSummerTime.Controls.Add(this.rdoSummerTimeDate);
            this.grpSummerTime.Controls.Add(this.rdoSummerTimeWeek);
            resources.ApplyResources(this.grpSummerTime, "grpSummerTime");
            this.grpSummerTime.Name = "grpSummerTime";
            this.grpSummerTime.TabStop = false;
            // 
            // chkSummerTime
            // 
            resources.ApplyResources(this.chkSummerTime, "chkSummerTime");
            this.chkSummerTime.BoolValue = false;
            this.chkSummerTime.Name = "chkSummerTime";
            this.chkSummerTime.UseVisualStyleBackColor = true;
            this.chkSummerTime.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSummerTimeDate
            // 
            resources.ApplyResources(this.lblSummerTimeDate, "lblSummerTimeDate");
            this.lblSummerTimeDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSummerTimeDate.Name = "lblSummerTimeDate";
            // 
            // lblSummerTimeWeek
            // 
            resources.ApplyResources(this.lblSummerTimeWeek, "lblSummerTimeWeek");
            this.lblSummerTimeWeek.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSummerTimeWeek.Name = "lblSummerTimeWeek";
            // 
            // lblSummerTime
            // 
            resources.ApplyResources(this.lblSummerTime, "lblSummerTime");
            this.lblSummerTime.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSummerTime.Name = "lblSummerTime";
            // 
            // grdDateSpecify
            // 
            this.grdDateSpecify.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdDateSpecify.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdDateSpecify.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdDateSpecify, "grdDateSpecify");
            this.grdDateSpecify.ExtendLastCol = true;
            this.grdDateSpecify.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdDateSpecify.Name = "grdDateSpecify";
            this.grdDateSpecify.Rows.Count = 3;
            this.grdDateSpecify.Rows.DefaultSize = 16;
            this.grdDateSpecify.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdDateSpecify.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDateSpecify.SelectedCols")));
            this.grdDateSpecify.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdDateSpecify.SelectedRows")));
            this.grdDateSpecify.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdDateSpecify.StyleInfo = resources.GetString("grdDateSpecify.StyleInfo");
            this.grdDateSpecify.ChangeEdit += new System.EventHandler(this.DataChanged);
            // 
            // grdWeekSpecify
            // 
            this.grdWeekSpecify.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdWeekSpecify.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdWeekSpecify.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdWeekSpecify, "grdWeekSpecify");
            this.grdWeekSpecify.ExtendLastCol = true;
            this.grdWeekSpecify.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdWeekSpecify.Name = "grdWeekSpecify";
            this.grdWeekSpecify.Rows.Count = 3;
            this.grdWeekSpecify.Rows.DefaultSize = 16;
            this.grdWeekSpecify.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdWeekSpecify.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdWeekSpecify.SelectedCols")));
            this.grdWeekSpecify.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdWeekSpecify.SelectedRows")));
            this.grdWeekSpecify.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.grdWeekSpecify.StyleInfo = resources.GetString("grdWeekSpecify.StyleInfo");
            this.grdWeekSpecify.ChangeEdit += new System.EventHandler(this.DataChanged);
            // 
            // rdoSummerTimeDate
            // 
            resources.ApplyResources(this.rdoSummerTimeDate, "rdoSummerTimeDate");
            this.rdoSummerTimeDate.BoolValue = false;
            this.rdoSummerTimeDate.Name = "rdoSummerTimeDate";
            this.rdoSummerTimeDate.TabStop = true;
            this.rdoSummerTimeDate.UseVisualStyleBackColor = true;
            this.rdoSummerTimeDate.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoSummerTimeWeek
            // 
            resources.ApplyResources(this.rdoSummerTimeWeek, "rdoSummerTimeWeek");
            this.rdoSummerTimeWeek.BoolValue = false;
            this.rdoSummerTimeWeek.Name = "rdoSummerTimeWeek";
            this.rdoSummerTimeWeek.TabStop = true;
            this.rdoSummerTimeWeek.UseVisualStyleBackColor = true;
            this.rdoSummerTimeWeek.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // SystemTimeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblSystemTimeTitle);
            this.Controls.Add(this.grpSynchronous);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemTimeControl";
            this.grpSynchronous.ResumeLayout(false);
            this.grpSynchronous.PerformLayout();
            this.grpSynchronousTiming.ResumeLayout(false);
            this.grpSynchronousTiming.PerformLayout();
            this.grpSummerTime.ResumeLayout(false);
            this.grpSummerTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDateSpecify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWeekSpecify)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region メソッド（パブリック）

        #region メソッド（パブリック・フォーム）

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public SystemTimeControl()
        {
            // コントロールの初期化を実行します。
            InitializeComponent();

            // テキストボックス・コンボボックスの項目名を設定します。
            cmbTimeZone.ItemName = Resources.SystemTimeControlCmbTimeZoneItemName;
            // The designer gave every input the same placeholder ItemName
            // (LabelRelationDeviceDataUpdateTypeeNoneText). These lines replace it with the real
            // item names, which CheckRequired and CheckConsistency put into their error messages.
            // They must run after InitializeComponent, or the designer values would overwrite
            // them.
            txtSntpServer.ItemName = Resources.SystemTimeControlTxtSntpServerItemName;
            cmbMinute.ItemName = Resources.SystemTimeControlCmbMinuteItemName;
            cmbHour.ItemName = Resources.SystemTimeControlCmbHourItemName;
            txtSynchronousInterval.ItemName = Resources.SystemTimeControlTxtSynchronousIntervalItemName;
            grdDateSpecify.ItemName = Resources.SystemTimeControlGrdDateSpecifyItemName;
            grdWeekSpecify.ItemName = Resources.SystemTimeControlGrdWeekSpecifyItemName;
            // Column 0 of rows 1 and 2 shows the start and end labels. CheckRequired builds item
            // names from the same resource texts; for a missing start month in the week grid the
            // name is "{grid name}[{start text}:{month column text}]".
            grdWeekSpecify[DATA_GRID_START_ROW, 0] = Resources.WeekSpecifyGridRangeStartText;
            grdWeekSpecify[DATA_GRID_END_ROW, 0] = Resources.WeekSpecifyGridRangeEndText;
            // Same start/end labels for the date grid, taken from its own resource pair.
            grdDateSpecify[DATA_GRID_START_ROW, 0] = Resources.DateSpecifyGridRangeStartText;
            grdDateSpecify[DATA_GRID_END_ROW, 0] = Resources.DateSpecifyGridRangeEndText;

            // タイムゾーンの設定です。項目名称を代入しています。
            SortedList<int, string> timeZoneTypeSortedList = new SortedList<int, string>();
            // Key 0 carries the None text, and the other 33 keys pair with GMT offset texts.
            // Within this list, each key equals 1440 plus the offset in minutes that its paired
            // text name spells. For example, 1440 - 720 = 720 sits beside GmtMinus1200, and 1440 +
            // 0 sits beside GmtPlus0000.
            timeZoneTypeSortedList.Add(0, Resources.TimeZoneTypeNoneText);
            timeZoneTypeSortedList.Add(720, Resources.TimeZoneTypeGmtMinus1200Text);
            timeZoneTypeSortedList.Add(780, Resources.TimeZoneTypeGmtMinus1100Text);
            timeZoneTypeSortedList.Add(840, Resources.TimeZoneTypeGmtMinus1000Text);
            timeZoneTypeSortedList.Add(900, Resources.TimeZoneTypeGmtMinus0900Text);
            timeZoneTypeSortedList.Add(960, Resources.TimeZoneTypeGmtMinus0800Text);
            timeZoneTypeSortedList.Add(1020, Resources.TimeZoneTypeGmtMinus0700Text);
            timeZoneTypeSortedList.Add(1080, Resources.TimeZoneTypeGmtMinus0600Text);
            timeZoneTypeSortedList.Add(1140, Resources.TimeZoneTypeGmtMinus0500Text);
            timeZoneTypeSortedList.Add(1200, Resources.TimeZoneTypeGmtMinus0400Text);
            // Half-hour zones follow the same rule: 1440 - 210 = 1230 sits beside GmtMinus0330.
            timeZoneTypeSortedList.Add(1230, Resources.TimeZoneTypeGmtMinus0330Text);
            timeZoneTypeSortedList.Add(1260, Resources.TimeZoneTypeGmtMinus0300Text);
            timeZoneTypeSortedList.Add(1320, Resources.TimeZoneTypeGmtMinus0200Text);
            timeZoneTypeSortedList.Add(1380, Resources.TimeZoneTypeGmtMinus0100Text);
            // 1440 is the zero-offset entry. Keys above it pair with Plus texts, and keys below
            // it, down to 720, pair with Minus texts.
            timeZoneTypeSortedList.Add(1440, Resources.TimeZoneTypeGmtPlus0000Text);
            timeZoneTypeSortedList.Add(1500, Resources.TimeZoneTypeGmtPlus0100Text);
            timeZoneTypeSortedList.Add(1560, Resources.TimeZoneTypeGmtPlus0200Text);
            timeZoneTypeSortedList.Add(1620, Resources.TimeZoneTypeGmtPlus0300Text);
            timeZoneTypeSortedList.Add(1650, Resources.TimeZoneTypeGmtPlus0330Text);
            timeZoneTypeSortedList.Add(1680, Resources.TimeZoneTypeGmtPlus0400Text);
            timeZoneTypeSortedList.Add(1710, Resources.TimeZoneTypeGmtPlus0430Text);
            timeZoneTypeSortedList.Add(1740, Resources.TimeZoneTypeGmtPlus0500Text);
            timeZoneTypeSortedList.Add(1770, Resources.TimeZoneTypeGmtPlus0530Text);
            // Quarter-hour case of the same rule: 1440 + 345 = 1785 sits beside GmtPlus0545.
            timeZoneTypeSortedList.Add(1785, Resources.TimeZoneTypeGmtPlus0545Text);
            timeZoneTypeSortedList.Add(1800, Resources.TimeZoneTypeGmtPlus0600Text);
            timeZoneTypeSortedList.Add(1830, Resources.TimeZoneTypeGmtPlus0630Text);
            timeZoneTypeSortedList.Add(1860, Resources.TimeZoneTypeGmtPlus0700Text);
            timeZoneTypeSortedList.Add(1920, Resources.TimeZoneTypeGmtPlus0800Text);
            timeZoneTypeSortedList.Add(1980, Resources.TimeZoneTypeGmtPlus0900Text);
            timeZoneTypeSortedList.Add(2010, Resources.TimeZoneTypeGmtPlus0930Text);
            timeZoneTypeSortedList.Add(2040, Resources.TimeZoneTypeGmtPlus1000Text);
            timeZoneTypeSortedList.Add(2100, Resources.TimeZoneTypeGmtPlus1100Text);
            timeZoneTypeSortedList.Add(2160, Resources.TimeZoneTypeGmtPlus1200Text);
            timeZoneTypeSortedList.Add(2220, Resources.TimeZoneTypeGmtPlus1300Text);

            // タイムゾーンのデータマップを設定します。
            cmbTimeZone.DataMap = timeZoneTypeSortedList;
            // Assigning DataMap replaces the item list. The combo is then set to the
            // TimeZoneType.None value, so an unloaded panel shows that entry. CheckRequired treats
            // that value as missing while the combo is enabled.
            cmbTimeZone.IntValue = (int)TimeZoneType.None;

            // サマータイム（週指定）の設定です。項目名称を代入しています。
            // 月の設定です。
            SortedList<sbyte, string> monthTypeSortedList = new SortedList<sbyte, string>();
            // Month map for the week grid: the None text plus twelve months, each keyed by its
            // MonthType cast to sbyte. This makes the keys share the sbyte data type that the
            // column is given just below.
            monthTypeSortedList.Add((sbyte)MonthType.None, Resources.MonthTypeNoneText);
            monthTypeSortedList.Add((sbyte)MonthType.January, Resources.MonthTypeJanuaryText);
            monthTypeSortedList.Add((sbyte)MonthType.February, Resources.MonthTypeFebruaryText);
            monthTypeSortedList.Add((sbyte)MonthType.March, Resources.MonthTypeMarchText);
            monthTypeSortedList.Add((sbyte)MonthType.April, Resources.MonthTypeAprilText);
            monthTypeSortedList.Add((sbyte)MonthType.May, Resources.MonthTypeMayText);
            monthTypeSortedList.Add((sbyte)MonthType.June, Resources.MonthTypeJuneText);
            monthTypeSortedList.Add((sbyte)MonthType.July, Resources.MonthTypeJulyText);
            monthTypeSortedList.Add((sbyte)MonthType.August, Resources.MonthTypeAugustText);
            monthTypeSortedList.Add((sbyte)MonthType.September, Resources.MonthTypeSeptemberText);
            monthTypeSortedList.Add((sbyte)MonthType.October, Resources.MonthTypeOctoberText);
            monthTypeSortedList.Add((sbyte)MonthType.November, Resources.MonthTypeNovemberText);
            monthTypeSortedList.Add((sbyte)MonthType.December, Resources.MonthTypeDecemberText);

            // サマータイム週指定グリッドの［月］カラムのデータ型及びデータマップを設定します。
            this.grdWeekSpecify.Cols[1].DataType = typeof(sbyte);
            // From here on, the month cells of grdWeekSpecify show these texts; LeaveForm casts
            // the stored cell value back to MonthType.
            this.grdWeekSpecify.Cols[1].DataMap = monthTypeSortedList;

            // 週の設定です。
            SortedList<sbyte, string> weekTypeSortedList = new SortedList<sbyte, string>();
            // Week map: None, First through Fourth, and Last, each keyed by its WeekType cast to
            // sbyte.
            weekTypeSortedList.Add((sbyte)WeekType.None, Resources.WeekTypeNoneText);
            weekTypeSortedList.Add((sbyte)WeekType.First, Resources.WeekTypeFirstText);
            weekTypeSortedList.Add((sbyte)WeekType.Second, Resources.WeekTypeSecondText);
            weekTypeSortedList.Add((sbyte)WeekType.Third, Resources.WeekTypeThirdText);
            weekTypeSortedList.Add((sbyte)WeekType.Fourth, Resources.WeekTypeFourthText);
            weekTypeSortedList.Add((sbyte)WeekType.Last, Resources.WeekTypeLastText);

            // サマータイム週指定グリッドの［週］カラムのデータ型及びデータマップを設定します。
            this.grdWeekSpecify.Cols[2].DataType = typeof(sbyte);
            // Week column. CheckRequired treats a null cell or WeekType.None as missing while the
            // grid is enabled.
            this.grdWeekSpecify.Cols[2].DataMap = weekTypeSortedList;

            // 曜日の設定です。
            SortedList<sbyte, string> weekdayTypeSortedList = new SortedList<sbyte, string>();
            // Weekday map: None followed by Sunday through Saturday, each keyed by its WeekdayType
            // cast to sbyte.
            weekdayTypeSortedList.Add((sbyte)WeekdayType.None, Resources.WeekdayTypeNoneText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Sunday, Resources.WeekdayTypeSundayText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Monday, Resources.WeekdayTypeMondayText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Tuesday, Resources.WeekdayTypeTuesdayText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Wednesday, Resources.WeekdayTypeWednesdayText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Thursday, Resources.WeekdayTypeThursdayText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Friday, Resources.WeekdayTypeFridayText);
            weekdayTypeSortedList.Add((sbyte)WeekdayType.Saturday, Resources.WeekdayTypeSaturdayText);

            // サマータイム週指定グリッドの［曜日］カラムのデータ型及びデータマップを設定します。
            this.grdWeekSpecify.Cols[3].DataType = typeof(sbyte);
            // Weekday column, which LeaveForm reads back as WeekdayType.
            this.grdWeekSpecify.Cols[3].DataMap = weekdayTypeSortedList;

            // 時刻の設定です。
            SortedList<int, string> weekTimeTypeSortedList = new SortedList<int, string>();
            // Time map: key 0 carries the None text, and the other 24 keys pair with hourly texts.
            // The hourly keys start at 0x05A0 (1440) beside Time0000 and rise by 0x3C (60) per
            // hour, so 0x0618 = 1440 + 2 × 60 = 1560 sits beside Time0200.
            weekTimeTypeSortedList.Add(0x0000, Resources.TimeTypeNoneText);
            weekTimeTypeSortedList.Add(0x05A0, Resources.TimeTypeTime0000Text);
            weekTimeTypeSortedList.Add(0x05DC, Resources.TimeTypeTime0100Text);
            weekTimeTypeSortedList.Add(0x0618, Resources.TimeTypeTime0200Text);
            weekTimeTypeSortedList.Add(0x0654, Resources.TimeTypeTime0300Text);
            weekTimeTypeSortedList.Add(0x0690, Resources.TimeTypeTime0400Text);
            weekTimeTypeSortedList.Add(0x06CC, Resources.TimeTypeTime0500Text);
            weekTimeTypeSortedList.Add(0x0708, Resources.TimeTypeTime0600Text);
            weekTimeTypeSortedList.Add(0x0744, Resources.TimeTypeTime0700Text);
            weekTimeTypeSortedList.Add(0x0780, Resources.TimeTypeTime0800Text);
            weekTimeTypeSortedList.Add(0x07BC, Resources.TimeTypeTime0900Text);
            weekTimeTypeSortedList.Add(0x07F8, Resources.TimeTypeTime1000Text);
            weekTimeTypeSortedList.Add(0x0834, Resources.TimeTypeTime1100Text);
            weekTimeTypeSortedList.Add(0x0870, Resources.TimeTypeTime1200Text);
            weekTimeTypeSortedList.Add(0x08AC, Resources.TimeTypeTime1300Text);
            weekTimeTypeSortedList.Add(0x08E8, Resources.TimeTypeTime1400Text);
            weekTimeTypeSortedList.Add(0x0924, Resources.TimeTypeTime1500Text);
            weekTimeTypeSortedList.Add(0x0960, Resources.TimeTypeTime1600Text);
            weekTimeTypeSortedList.Add(0x099C, Resources.TimeTypeTime1700Text);
            weekTimeTypeSortedList.Add(0x09D8, Resources.TimeTypeTime1800Text);
            weekTimeTypeSortedList.Add(0x0A14, Resources.TimeTypeTime1900Text);
            weekTimeTypeSortedList.Add(0x0A50, Resources.TimeTypeTime2000Text);
            weekTimeTypeSortedList.Add(0x0A8C, Resources.TimeTypeTime2100Text);
            weekTimeTypeSortedList.Add(0x0AC8, Resources.TimeTypeTime2200Text);
            // Last hourly entry: 0x0B04 = 2820 = 1440 + 23 × 60, beside Time2300.
            weekTimeTypeSortedList.Add(0x0B04, Resources.TimeTypeTime2300Text);

            // サマータイム週指定グリッドの［時刻］カラムのデータ型及びデータマップを設定します。
            this.grdWeekSpecify.Cols[4].DataType = typeof(int);
            // The time column is int rather than sbyte, because an sbyte cannot hold keys such as
            // 0x05A0 = 1440 (the sbyte maximum is 127). LeaveForm casts the cell value to
            // TimeType.
            this.grdWeekSpecify.Cols[4].DataMap = weekTimeTypeSortedList;

            // サマータイム（日付指定）の設定です。項目名称を代入しています。
            // 月の設定です。
            SortedList<sbyte, string> monthTypeSortedList2 = new SortedList<sbyte, string>();
            // The date grid gets its own month list with the same entries, so the two grids never
            // share one map instance.
            monthTypeSortedList2.Add((sbyte)MonthType.None, Resources.MonthTypeNoneText);
            monthTypeSortedList2.Add((sbyte)MonthType.January, Resources.MonthTypeJanuaryText);
            monthTypeSortedList2.Add((sbyte)MonthType.February, Resources.MonthTypeFebruaryText);
            monthTypeSortedList2.Add((sbyte)MonthType.March, Resources.MonthTypeMarchText);
            monthTypeSortedList2.Add((sbyte)MonthType.April, Resources.MonthTypeAprilText);
            monthTypeSortedList2.Add((sbyte)MonthType.May, Resources.MonthTypeMayText);
            monthTypeSortedList2.Add((sbyte)MonthType.June, Resources.MonthTypeJuneText);
            monthTypeSortedList2.Add((sbyte)MonthType.July, Resources.MonthTypeJulyText);
            monthTypeSortedList2.Add((sbyte)MonthType.August, Resources.MonthTypeAugustText);
            monthTypeSortedList2.Add((sbyte)MonthType.September, Resources.MonthTypeSeptemberText);
            monthTypeSortedList2.Add((sbyte)MonthType.October, Resources.MonthTypeOctoberText);
            monthTypeSortedList2.Add((sbyte)MonthType.November, Resources.MonthTypeNovemberText);
            monthTypeSortedList2.Add((sbyte)MonthType.December, Resources.MonthTypeDecemberText);

            // サマータイム日付指定グリッドの［月］カラムのデータ型及びデータマップを設定します。
            this.grdDateSpecify.Cols[1].DataType = typeof(sbyte);
            // Month column of grdDateSpecify, which LeaveForm reads back as MonthType.
            this.grdDateSpecify.Cols[1].DataMap = monthTypeSortedList2;

            // 日の設定です。
            SortedList<sbyte, string> dayTypeSortedList = new SortedList<sbyte, string>();
            // Day map: None, Day01 to Day31 and Last, 33 entries each keyed by its DayType cast to
            // sbyte. Any day is offered for any month, so pairs such as April with Day31 can be
            // entered here. CheckConsistency checks them through DataManager.CheckDate, but only
            // when SNTP, summer time and the date form are all selected.
            dayTypeSortedList.Add((sbyte)DayType.None, Resources.DayTypeNoneText);
            dayTypeSortedList.Add((sbyte)DayType.Day01, Resources.DayTypeDay01Text);
            dayTypeSortedList.Add((sbyte)DayType.Day02, Resources.DayTypeDay02Text);
            dayTypeSortedList.Add((sbyte)DayType.Day03, Resources.DayTypeDay03Text);
            dayTypeSortedList.Add((sbyte)DayType.Day04, Resources.DayTypeDay04Text);
            dayTypeSortedList.Add((sbyte)DayType.Day05, Resources.DayTypeDay05Text);
            dayTypeSortedList.Add((sbyte)DayType.Day06, Resources.DayTypeDay06Text);
            dayTypeSortedList.Add((sbyte)DayType.Day07, Resources.DayTypeDay07Text);
            dayTypeSortedList.Add((sbyte)DayType.Day08, Resources.DayTypeDay08Text);
            dayTypeSortedList.Add((sbyte)DayType.Day09, Resources.DayTypeDay09Text);
            dayTypeSortedList.Add((sbyte)DayType.Day10, Resources.DayTypeDay10Text);
            dayTypeSortedList.Add((sbyte)DayType.Day11, Resources.DayTypeDay11Text);
            dayTypeSortedList.Add((sbyte)DayType.Day12, Resources.DayTypeDay12Text);
            dayTypeSortedList.Add((sbyte)DayType.Day13, Resources.DayTypeDay13Text);
            dayTypeSortedList.Add((sbyte)DayType.Day14, Resources.DayTypeDay14Text);
            dayTypeSortedList.Add((sbyte)DayType.Day15, Resources.DayTypeDay15Text);
            dayTypeSortedList.Add((sbyte)DayType.Day16, Resources.DayTypeDay16Text);
            dayTypeSortedList.Add((sbyte)DayType.Day17, Resources.DayTypeDay17Text);
            dayTypeSortedList.Add((sbyte)DayType.Day18, Resources.DayTypeDay18Text);
            dayTypeSortedList.Add((sbyte)DayType.Day19, Resources.DayTypeDay19Text);
            dayTypeSortedList.Add((sbyte)DayType.Day20, Resources.DayTypeDay20Text);
            dayTypeSortedList.Add((sbyte)DayType.Day21, Resources.DayTypeDay21Text);
            dayTypeSortedList.Add((sbyte)DayType.Day22, Resources.DayTypeDay22Text);
            dayTypeSortedList.Add((sbyte)DayType.Day23, Resources.DayTypeDay23Text);
            dayTypeSortedList.Add((sbyte)DayType.Day24, Resources.DayTypeDay24Text);
            dayTypeSortedList.Add((sbyte)DayType.Day25, Resources.DayTypeDay25Text);
            dayTypeSortedList.Add((sbyte)DayType.Day26, Resources.DayTypeDay26Text);
            dayTypeSortedList.Add((sbyte)DayType.Day27, Resources.DayTypeDay27Text);
            dayTypeSortedList.Add((sbyte)DayType.Day28, Resources.DayTypeDay28Text);
            dayTypeSortedList.Add((sbyte)DayType.Day29, Resources.DayTypeDay29Text);
            dayTypeSortedList.Add((sbyte)DayType.Day30, Resources.DayTypeDay30Text);
            dayTypeSortedList.Add((sbyte)DayType.Day31, Resources.DayTypeDay31Text);
            // Last is listed after Day31 as a choice of its own, separate from the numbered days.
            dayTypeSortedList.Add((sbyte)DayType.Last, Resources.DayTypeLastText);

            // サマータイム日付指定グリッドの［日］カラムのデータ型及びデータマップを設定します。
            this.grdDateSpecify.Cols[2].DataType = typeof(sbyte);
            // Day column. CheckRequired treats a null cell or DayType.None as missing while the
            // grid is enabled.
            this.grdDateSpecify.Cols[2].DataMap = dayTypeSortedList;

            // 時刻の設定です。
            SortedList<int, string> dateTimeTypeSortedList = new SortedList<int, string>();
            // Same 25 entries as the week grid's time map, held in a separate instance for the
            // date grid.
            dateTimeTypeSortedList.Add(0x0000, Resources.TimeTypeNoneText);
            dateTimeTypeSortedList.Add(0x05A0, Resources.TimeTypeTime0000Text);
            dateTimeTypeSortedList.Add(0x05DC, Resources.TimeTypeTime0100Text);
            dateTimeTypeSortedList.Add(0x0618, Resources.TimeTypeTime0200Text);
            dateTimeTypeSortedList.Add(0x0654, Resources.TimeTypeTime0300Text);
            dateTimeTypeSortedList.Add(0x0690, Resources.TimeTypeTime0400Text);
            dateTimeTypeSortedList.Add(0x06CC, Resources.TimeTypeTime0500Text);
            dateTimeTypeSortedList.Add(0x0708, Resources.TimeTypeTime0600Text);
            dateTimeTypeSortedList.Add(0x0744, Resources.TimeTypeTime0700Text);
            dateTimeTypeSortedList.Add(0x0780, Resources.TimeTypeTime0800Text);
            dateTimeTypeSortedList.Add(0x07BC, Resources.TimeTypeTime0900Text);
            dateTimeTypeSortedList.Add(0x07F8, Resources.TimeTypeTime1000Text);
            dateTimeTypeSortedList.Add(0x0834, Resources.TimeTypeTime1100Text);
            dateTimeTypeSortedList.Add(0x0870, Resources.TimeTypeTime1200Text);
            dateTimeTypeSortedList.Add(0x08AC, Resources.TimeTypeTime1300Text);
            dateTimeTypeSortedList.Add(0x08E8, Resources.TimeTypeTime1400Text);
            dateTimeTypeSortedList.Add(0x0924, Resources.TimeTypeTime1500Text);
            dateTimeTypeSortedList.Add(0x0960, Resources.TimeTypeTime1600Text);
            dateTimeTypeSortedList.Add(0x099C, Resources.TimeTypeTime1700Text);
            dateTimeTypeSortedList.Add(0x09D8, Resources.TimeTypeTime1800Text);
            dateTimeTypeSortedList.Add(0x0A14, Resources.TimeTypeTime1900Text);
            dateTimeTypeSortedList.Add(0x0A50, Resources.TimeTypeTime2000Text);
            dateTimeTypeSortedList.Add(0x0A8C, Resources.TimeTypeTime2100Text);
            dateTimeTypeSortedList.Add(0x0AC8, Resources.TimeTypeTime2200Text);
            dateTimeTypeSortedList.Add(0x0B04, Resources.TimeTypeTime2300Text);

            // サマータイム日付指定グリッドの［時刻］カラムのデータ型及びデータマップを設定します。
            this.grdDateSpecify.Cols[3].DataType = typeof(int);
            // In the date grid, the time column is column 3, because this grid has no week or
            // weekday column.
            this.grdDateSpecify.Cols[3].DataMap = dateTimeTypeSortedList;

            // アクセス間隔時刻（時）の設定です。
            SortedList<int, string> hourTypeSortedList = new SortedList<int, string>();
            // Hour map: -1 carries the None text, and 0x00 to 0x17 (0 to 23) carry the hour texts.
            // The -1 key fits in an sbyte, which matters because LeaveForm narrows the combo value
            // with (sbyte) before casting it to HourType.
            hourTypeSortedList.Add(-1, Resources.HourTypeNoneText);
            hourTypeSortedList.Add(0x00, Resources.HourTypeHour00Text);
            hourTypeSortedList.Add(0x01, Resources.HourTypeHour01Text);
            hourTypeSortedList.Add(0x02, Resources.HourTypeHour02Text);
            hourTypeSortedList.Add(0x03, Resources.HourTypeHour03Text);
            hourTypeSortedList.Add(0x04, Resources.HourTypeHour04Text);
            hourTypeSortedList.Add(0x05, Resources.HourTypeHour05Text);
            hourTypeSortedList.Add(0x06, Resources.HourTypeHour06Text);
            hourTypeSortedList.Add(0x07, Resources.HourTypeHour07Text);
            hourTypeSortedList.Add(0x08, Resources.HourTypeHour08Text);
            hourTypeSortedList.Add(0x09, Resources.HourTypeHour09Text);
            hourTypeSortedList.Add(0x0A, Resources.HourTypeHour10Text);
            hourTypeSortedList.Add(0x0B, Resources.HourTypeHour11Text);
            hourTypeSortedList.Add(0x0C, Resources.HourTypeHour12Text);
            hourTypeSortedList.Add(0x0D, Resources.HourTypeHour13Text);
            hourTypeSortedList.Add(0x0E, Resources.HourTypeHour14Text);
            hourTypeSortedList.Add(0x0F, Resources.HourTypeHour15Text);
            hourTypeSortedList.Add(0x10, Resources.HourTypeHour16Text);
            hourTypeSortedList.Add(0x11, Resources.HourTypeHour17Text);
            hourTypeSortedList.Add(0x12, Resources.HourTypeHour18Text);
            hourTypeSortedList.Add(0x13, Resources.HourTypeHour19Text);
            hourTypeSortedList.Add(0x14, Resources.HourTypeHour20Text);
            hourTypeSortedList.Add(0x15, Resources.HourTypeHour21Text);
            hourTypeSortedList.Add(0x16, Resources.HourTypeHour22Text);
            hourTypeSortedList.Add(0x17, Resources.HourTypeHour23Text);

            // アクセス間隔時刻（時）のデータマップを設定します。
            cmbHour.DataMap = hourTypeSortedList;
            // Starts the combo on the -1 None entry. CheckRequired compares (sbyte)IntValue with
            // (sbyte)HourType.None.
            cmbHour.IntValue = -1;

            // アクセス間隔時刻（分）の設定です。
            SortedList<int, string> minuteTypeSortedList = new SortedList<int, string>();
            // Minute map: -1 carries the None text, and 0x00 to 0x3B (0 to 59) carry the minute
            // texts, all within sbyte range.
            minuteTypeSortedList.Add(-1, Resources.MinuteTypeNoneText);
            minuteTypeSortedList.Add(0x00, Resources.MinuteTypeMinute00Text);
            minuteTypeSortedList.Add(0x01, Resources.MinuteTypeMinute01Text);
            minuteTypeSortedList.Add(0x02, Resources.MinuteTypeMinute02Text);
            minuteTypeSortedList.Add(0x03, Resources.MinuteTypeMinute03Text);
            minuteTypeSortedList.Add(0x04, Resources.MinuteTypeMinute04Text);
            minuteTypeSortedList.Add(0x05, Resources.MinuteTypeMinute05Text);
            minuteTypeSortedList.Add(0x06, Resources.MinuteTypeMinute06Text);
            minuteTypeSortedList.Add(0x07, Resources.MinuteTypeMinute07Text);
            minuteTypeSortedList.Add(0x08, Resources.MinuteTypeMinute08Text);
            minuteTypeSortedList.Add(0x09, Resources.MinuteTypeMinute09Text);
            minuteTypeSortedList.Add(0x0A, Resources.MinuteTypeMinute10Text);
            minuteTypeSortedList.Add(0x0B, Resources.MinuteTypeMinute11Text);
            minuteTypeSortedList.Add(0x0C, Resources.MinuteTypeMinute12Text);
            minuteTypeSortedList.Add(0x0D, Resources.MinuteTypeMinute13Text);
            minuteTypeSortedList.Add(0x0E, Resources.MinuteTypeMinute14Text);
            minuteTypeSortedList.Add(0x0F, Resources.MinuteTypeMinute15Text);
            minuteTypeSortedList.Add(0x10, Resources.MinuteTypeMinute16Text);
            minuteTypeSortedList.Add(0x11, Resources.MinuteTypeMinute17Text);
            minuteTypeSortedList.Add(0x12, Resources.MinuteTypeMinute18Text);
            minuteTypeSortedList.Add(0x13, Resources.MinuteTypeMinute19Text);
            minuteTypeSortedList.Add(0x14, Resources.MinuteTypeMinute20Text);
            minuteTypeSortedList.Add(0x15, Resources.MinuteTypeMinute21Text);
            minuteTypeSortedList.Add(0x16, Resources.MinuteTypeMinute22Text);
            minuteTypeSortedList.Add(0x17, Resources.MinuteTypeMinute23Text);
            minuteTypeSortedList.Add(0x18, Resources.MinuteTypeMinute24Text);
            minuteTypeSortedList.Add(0x19, Resources.MinuteTypeMinute25Text);
            minuteTypeSortedList.Add(0x1A, Resources.MinuteTypeMinute26Text);
            minuteTypeSortedList.Add(0x1B, Resources.MinuteTypeMinute27Text);
            minuteTypeSortedList.Add(0x1C, Resources.MinuteTypeMinute28Text);
            minuteTypeSortedList.Add(0x1D, Resources.MinuteTypeMinute29Text);
            minuteTypeSortedList.Add(0x1E, Resources.MinuteTypeMinute30Text);
            minuteTypeSortedList.Add(0x1F, Resources.MinuteTypeMinute31Text);
            minuteTypeSortedList.Add(0x20, Resources.MinuteTypeMinute32Text);
            minuteTypeSortedList.Add(0x21, Resources.MinuteTypeMinute33Text);
            minuteTypeSortedList.Add(0x22, Resources.MinuteTypeMinute34Text);
            minuteTypeSortedList.Add(0x23, Resources.MinuteTypeMinute35Text);
            minuteTypeSortedList.Add(0x24, Resources.MinuteTypeMinute36Text);
            minuteTypeSortedList.Add(0x25, Resources.MinuteTypeMinute37Text);
            minuteTypeSortedList.Add(0x26, Resources.MinuteTypeMinute38Text);
            minuteTypeSortedList.Add(0x27, Resources.MinuteTypeMinute39Text);
            minuteTypeSortedList.Add(0x28, Resources.MinuteTypeMinute40Text);
            minuteTypeSortedList.Add(0x29, Resources.MinuteTypeMinute41Text);
            minuteTypeSortedList.Add(0x2A, Resources.MinuteTypeMinute42Text);
            minuteTypeSortedList.Add(0x2B, Resources.MinuteTypeMinute43Text);
            minuteTypeSortedList.Add(0x2C, Resources.MinuteTypeMinute44Text);
            minuteTypeSortedList.Add(0x2D, Resources.MinuteTypeMinute45Text);
            minuteTypeSortedList.Add(0x2E, Resources.MinuteTypeMinute46Text);
            minuteTypeSortedList.Add(0x2F, Resources.MinuteTypeMinute47Text);
            minuteTypeSortedList.Add(0x30, Resources.MinuteTypeMinute48Text);
            minuteTypeSortedList.Add(0x31, Resources.MinuteTypeMinute49Text);
            minuteTypeSortedList.Add(0x32, Resources.MinuteTypeMinute50Text);
            minuteTypeSortedList.Add(0x33, Resources.MinuteTypeMinute51Text);
            minuteTypeSortedList.Add(0x34, Resources.MinuteTypeMinute52Text);
            minuteTypeSortedList.Add(0x35, Resources.MinuteTypeMinute53Text);
            minuteTypeSortedList.Add(0x36, Resources.MinuteTypeMinute54Text);
            minuteTypeSortedList.Add(0x37, Resources.MinuteTypeMinute55Text);
            minuteTypeSortedList.Add(0x38, Resources.MinuteTypeMinute56Text);
            minuteTypeSortedList.Add(0x39, Resources.MinuteTypeMinute57Text);
            minuteTypeSortedList.Add(0x3A, Resources.MinuteTypeMinute58Text);
            minuteTypeSortedList.Add(0x3B, Resources.MinuteTypeMinute59Text);

            // アクセス間隔時刻（分）のデータマップを設定します。
            cmbMinute.DataMap = minuteTypeSortedList;
            // Starts the minute combo on -1 as well. InitializeComponent has already wired
            // SelectedIndexChanged to DataChanged, so these assignments can raise that handler and
            // set _isChanged; EnterForm clears the flag again after loading.
            cmbMinute.IntValue = -1;
        }

        /// <summary>
        /// フォームを開く処理を定義します。
        /// </summary>
        public override void EnterForm()
        {
            // 基底クラスの呼出です。
            base.EnterForm();

            // データマネージャを取得します。
            DataManager dataManager = DataManager.GetInstance();

            // 変更開始を宣言します。
            dataManager.StartChange();

            // 設定データを取得します。
            TimeData timeData = dataManager.SettingData.SystemSettingData.TimeData;

            // 同期方式（CPU時刻）です。
            this.rdoSynchronousCpu.BoolValue = (timeData.SynchronousType == SynchronousType.Cpu);

            // 同期方式（Sntpサーバ）です。
            this.rdoSynchronousSntp.BoolValue = (timeData.SynchronousType == SynchronousType.Sntp);


            // SNTPサーバです。
            this.txtSntpServer.StringValue = timeData.SntpAddress.StrIpAddress;

            // タイムゾーンです。
            this.cmbTimeZone.IntValue = (int)timeData.TimeZoneType;

            // サマータイムです。
            this.chkSummerTime.BoolValue = timeData.BSummerTime;

            // サマータイム指定方法です。
            this.rdoSummerTimeWeek.BoolValue = (timeData.SummerTimeType == SummerTimeType.Week);

            // サマータイム指定方法です。
            this.rdoSummerTimeDate.BoolValue = (timeData.SummerTimeType == SummerTimeType.Date);

            // 同期タイミング（周期）です。
            this.rdoSynchronousTimingCycle.BoolValue = (timeData.SynchronousTimingType == SynchronousTimingType.Cycle);

            // 同期タイミング（時刻）です。
            this.rdoSynchronousTimingTime.BoolValue = (timeData.SynchronousTimingType == SynchronousTimingType.Time);

            // サマータイム（週指定）[始まり]月です。
            this.grdWeekSpecify.SetValue(DATA_GRID_START_ROW, 1, timeData.WeekSpecifyDataArray[0].MonthType);

            // サマータイム（週指定）[始まり]週です。
            this.grdWeekSpecify.SetValue(DATA_GRID_START_ROW, 2, timeData.WeekSpecifyDataArray[0].WeekType);

            // サマータイム（週指定）[始まり]曜日です。
            this.grdWeekSpecify.SetValue(DATA_GRID_START_ROW, 3, timeData.WeekSpecifyDataArray[0].WeekdayType);

            // サマータイム（週指定）[始まり]時刻です。
            this.grdWeekSpecify.SetValue(DATA_GRID_START_ROW, 4, timeData.WeekSpecifyDataArray[0].TimeType);

            // サマータイム（週指定）[終り]月です。
            this.grdWeekSpecify.SetValue(DATA_GRID_END_ROW, 1, timeData.WeekSpecifyDataArray[1].MonthType);

            // サマータイム（週指定）[終り]週です。
            this.grdWeekSpecify.SetValue(DATA_GRID_END_ROW, 2, timeData.WeekSpecifyDataArray[1].WeekType);

            // サマータイム（週指定）[終り]曜日です。
            this.grdWeekSpecify.SetValue(DATA_GRID_END_ROW, 3, timeData.WeekSpecifyDataArray[1].WeekdayType);

            // サマータイム（週指定）[終り]時刻です。
            this.grdWeekSpecify.SetValue(DATA_GRID_END_ROW, 4, timeData.WeekSpecifyDataArray[1].TimeType);

            // サマータイム（日付指定）[始まり]月です。
            this.grdDateSpecify.SetValue(DATA_GRID_START_ROW, 1, timeData.DateSpecifyDataArray[0].MonthType);

            // サマータイム（日付指定）[始まり]日です。
            this.grdDateSpecify.SetValue(DATA_GRID_START_ROW, 2, timeData.DateSpecifyDataArray[0].DayType);

            // サマータイム（日付指定）[始まり]時刻です。
            this.grdDateSpecify.SetValue(DATA_GRID_START_ROW, 3, timeData.DateSpecifyDataArray[0].TimeType);

            // サマータイム（日付指定）[終り]月です。
            this.grdDateSpecify.SetValue(DATA_GRID_END_ROW, 1, timeData.DateSpecifyDataArray[1].MonthType);

            // サマータイム（日付指定）[終り]日です。
            this.grdDateSpecify.SetValue(DATA_GRID_END_ROW, 2, timeData.DateSpecifyDataArray[1].DayType);

            // サマータイム（日付指定）[終り]時刻です。
            this.grdDateSpecify.SetValue(DATA_GRID_END_ROW, 3, timeData.DateSpecifyDataArray[1].TimeType);

            // アクセス間隔です。
            this.txtSynchronousInterval.IntValue = timeData.IInterval;

            // アクセス間隔時刻（時）です。
            this.cmbHour.IntValue = (int)timeData.HourType;

            // アクセス間隔時刻（分）です。
            this.cmbMinute.IntValue = (int)timeData.MinuteType;

            // アクセス間隔曜日（月曜日）です。
            this.chkMonday.BoolValue = timeData.BMonday;

            // アクセス間隔曜日（火曜日）です。
            this.chkTuesday.BoolValue = timeData.BTuesday;

            // アクセス間隔曜日（水曜日）です。
            this.chkWednesday.BoolValue = timeData.BWednesday;

            // アクセス間隔曜日（木曜日）です。
            this.chkThursday.BoolValue = timeData.BThursday;

            // アクセス間隔曜日（金曜日）です。
            this.chkFriday.BoolValue = timeData.BFriday;

            // アクセス間隔曜日（土曜日）です。
            this.chkSaturday.BoolValue = timeData.BSaturday;

            // アクセス間隔曜日（日曜日）です。
            this.chkSunday.BoolValue = timeData.BSunday;

            // 再描画処理を行います。
            RedrawControls(null);

            // 変更済みフラグを下げます。
            this._isChanged = false;
        }

        /// <summary>
        /// フォームを閉じる処理を定義します。
        /// </summary>
        public override void LeaveForm(ref bool isCanceled)
        {
            // 基底クラスの呼出です。
            base.LeaveForm(ref isCanceled);

            // 必須チェックを行います。
            if (!CheckRequired())
            {
                // キャンセルを指定し、終了します。
                isCanceled = true;
                // CheckRequired has already shown its message box. Returning here leaves the
                // DataManager's TimeData untouched, because the new object is only built below.
                return;
            }

            // データマネージャを取得します。
            DataManager dataManager = DataManager.GetInstance();

            // データマネージャに代入する設定データを生成します。
            TimeData timeData = new TimeData();

            // 同期方式（CPU時刻）です。
            if (this.rdoSynchronousCpu.BoolValue)
            {
                // The source ifs are independent. If neither radio is checked, SynchronousType
                // keeps whatever the new TimeData starts with; if both were checked, Sntp would
                // win because it is assigned last.
                timeData.SynchronousType = SynchronousType.Cpu;
            }

            // 同期方式（Sntpサーバ）です。
            if (this.rdoSynchronousSntp.BoolValue)
            {
                // Chosen when the SNTP radio is checked. CheckConsistency later reads this value
                // back from the DataManager, and it gates the date checks there.
                timeData.SynchronousType = SynchronousType.Sntp;
            }

            // SNTPサーバです。
            timeData.SntpAddress.StrIpAddress = this.txtSntpServer.StringValue;

            // タイムゾーンです。
            timeData.TimeZoneType = (TimeZoneType)this.cmbTimeZone.IntValue;

            // サマータイムです。
            timeData.BSummerTime = this.chkSummerTime.BoolValue;

            // サマータイム指定方法（週指定）です。
            if (this.rdoSummerTimeWeek.BoolValue)
            {
                // Same pattern for the summer-time form. If neither radio is checked,
                // SummerTimeType keeps its initial value; if both are true, Date overrides Week.
                timeData.SummerTimeType = SummerTimeType.Week;
            }

            // サマータイム指定方法（日付指定）です。
            if (this.rdoSummerTimeDate.BoolValue)
            {
                // A Date value here, together with Sntp and BSummerTime, is the exact combination
                // that makes CheckConsistency validate the date rows.
                timeData.SummerTimeType = SummerTimeType.Date;
            }

            // 同期タイミング（周期）です。
            if (this.rdoSynchronousTimingCycle.BoolValue)
            {
                // Same pattern for the timing type: Time is assigned after Cycle and would win if
                // both were checked.
                timeData.SynchronousTimingType = SynchronousTimingType.Cycle;
            }

            // 同期タイミング（時刻）です。
            if (this.rdoSynchronousTimingTime.BoolValue)
            {
                // The grid, interval, hour, minute and weekday fields below are copied
                // unconditionally, so values from disabled controls are stored too. For example,
                // with Cycle chosen, the hour and minute still carry their current entries, which
                // may be -1.
                timeData.SynchronousTimingType = SynchronousTimingType.Time;
            }

            // サマータイム（週指定）[始まり]月です。
            timeData.WeekSpecifyDataArray[0].MonthType = (MonthType)this.grdWeekSpecify.GetValue(DATA_GRID_START_ROW, 1);

            // サマータイム（週指定）[始まり]週です。
            timeData.WeekSpecifyDataArray[0].WeekType = (WeekType)this.grdWeekSpecify.GetValue(DATA_GRID_START_ROW, 2);

            // サマータイム（週指定）[始まり]曜日です。
            timeData.WeekSpecifyDataArray[0].WeekdayType = (WeekdayType)this.grdWeekSpecify.GetValue(DATA_GRID_START_ROW, 3);

            // サマータイム（週指定）[始まり]時刻です。
            timeData.WeekSpecifyDataArray[0].TimeType = (TimeType)this.grdWeekSpecify.GetValue(DATA_GRID_START_ROW, 4);

            // サマータイム（週指定）[終り]月です。
            timeData.WeekSpecifyDataArray[1].MonthType = (MonthType)this.grdWeekSpecify.GetValue(DATA_GRID_END_ROW, 1);

            // サマータイム（週指定）[終り]週です。
            timeData.WeekSpecifyDataArray[1].WeekType = (WeekType)this.grdWeekSpecify.GetValue(DATA_GRID_END_ROW, 2);

            // サマータイム（週指定）[終り]曜日です。
            timeData.WeekSpecifyDataArray[1].WeekdayType = (WeekdayType)this.grdWeekSpecify.GetValue(DATA_GRID_END_ROW, 3);

            // サマータイム（週指定）[終り]時刻です。
            timeData.WeekSpecifyDataArray[1].TimeType = (TimeType)this.grdWeekSpecify.GetValue(DATA_GRID_END_ROW, 4);

            // サマータイム（日付指定）[始まり]月です。
            timeData.DateSpecifyDataArray[0].MonthType = (MonthType)this.grdDateSpecify.GetValue(DATA_GRID_START_ROW, 1);

            // サマータイム（日付指定）[始まり]日です。
            timeData.DateSpecifyDataArray[0].DayType = (DayType)this.grdDateSpecify.GetValue(DATA_GRID_START_ROW, 2);

            // サマータイム（日付指定）[始まり]時刻です。
            timeData.DateSpecifyDataArray[0].TimeType = (TimeType)this.grdDateSpecify.GetValue(DATA_GRID_START_ROW, 3);

            // サマータイム（日付指定）[終り]月です。
            timeData.DateSpecifyDataArray[1].MonthType = (MonthType)this.grdDateSpecify.GetValue(DATA_GRID_END_ROW, 1);

            // サマータイム（日付指定）[終り]日です。
            timeData.DateSpecifyDataArray[1].DayType = (DayType)this.grdDateSpecify.GetValue(DATA_GRID_END_ROW, 2);

            // サマータイム（日付指定）[終り]時刻です。
            timeData.DateSpecifyDataArray[1].TimeType = (TimeType)this.grdDateSpecify.GetValue(DATA_GRID_END_ROW, 3);

            // アクセス間隔です。
            timeData.IInterval = this.txtSynchronousInterval.IntValue;

            // アクセス間隔時刻（時）です。
            timeData.HourType = (HourType)((sbyte)this.cmbHour.IntValue);

            // アクセス間隔時刻（分）です。
            timeData.MinuteType = (MinuteType)((sbyte)this.cmbMinute.IntValue);

            // アクセス間隔曜日（月曜日）です。
            timeData.BMonday = this.chkMonday.BoolValue;

            // アクセス間隔曜日（火曜日）です。
            timeData.BTuesday = this.chkTuesday.BoolValue;

            // アクセス間隔曜日（水曜日）です。
            timeData.BWednesday = this.chkWednesday.BoolValue;

            // アクセス間隔曜日（木曜日）です。
            timeData.BThursday = this.chkThursday.BoolValue;

            // アクセス間隔曜日（金曜日）です。
            timeData.BFriday = this.chkFriday.BoolValue;

            // アクセス間隔曜日（土曜日）です。
            timeData.BSaturday = this.chkSaturday.BoolValue;

            // アクセス間隔曜日（日曜日）です。
            timeData.BSunday = this.chkSunday.BoolValue;

            // 設定データをデータマネージャに追加する。
            dataManager.SettingData.SystemSettingData.TimeData = timeData;

            // 設定値の整合性チェックを行います。
            if (!CheckConsistency())
            {
                // キャンセルを宣言し終了します。
                isCanceled = true;
                // By this point, TimeData has already been replaced on the DataManager. Returning
                // here cancels the leave and skips only Commit.
                return;
            }

            // Commit runs only after both checks pass. An AppException is shown under CLASS_CODE
            // and turned into a cancel; exceptions of any other type are not caught here and reach
            // the caller.
            try
            {
                // データマネージャに反映します。
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                // メッセージボックスを表示します。
                ex.ShowMessageBox(CLASS_CODE, 0);

                // キャンセルを宣言します。
                isCanceled = true;

            }
        }

        #endregion

        #endregion

        #region メソッド（プライベート）

        #region メソッド（プライベート・バリデーション）

        /// <summary>
        /// 未入力チェックを行います。
        /// </summary>
        /// <returns>チェック結果フラグ</returns>
        private bool CheckRequired()
        {
            // エラーを格納するリストです。
            List<AppError> errorList = new List<AppError>();

            // SNTPサーバのアドレスの必須チェックです。
            if (this.txtSntpServer.Enabled && string.IsNullOrEmpty(this.txtSntpServer.Text))
            {
                // Tests the raw Text for null or empty, and only while the box is enabled. With
                // the CPU source chosen the box is disabled, so an empty address adds no error.
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtSntpServer.ItemName));
            }

            // タイムゾーンの必須チェックです。
            if (this.cmbTimeZone.Enabled && cmbTimeZone.IntValue == (int)TimeZoneType.None)
            {
                // The time zone counts as missing only at the TimeZoneType.None value, and only
                // while SNTP is chosen and the combo is therefore enabled.
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, this.cmbTimeZone.ItemName));
            }

            // サマータイム（週指定）の必須チェックです。
            if (this.grdWeekSpecify.Enabled)
            {
                // サマータイム（週指定）［始まり］月の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_START_ROW, 1] == null ||
                    (MonthType)grdWeekSpecify[DATA_GRID_START_ROW, 1] == MonthType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.WeekSpecifyGridColMonthTypeText         // ［月］
                                                    );

                    // サマータイム（週指定）の［始まり］の［月］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［始まり］週の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_START_ROW, 2] == null ||
                    (WeekType)grdWeekSpecify[DATA_GRID_START_ROW, 2] == WeekType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.WeekSpecifyGridColWeekTypeText          // ［週］
                                                    );

                    // サマータイム（週指定）の［始まり］の［週］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［始まり］曜日の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_START_ROW, 3] == null ||
                    (WeekdayType)grdWeekSpecify[DATA_GRID_START_ROW, 3] == WeekdayType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.WeekSpecifyGridColWeekdayTypeText       // ［曜日］
                                                    );

                    // サマータイム（週指定）の［始まり］の［曜日］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［始まり］時刻の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_START_ROW, 4] == null ||
                    (TimeType)grdWeekSpecify[DATA_GRID_START_ROW, 4] == TimeType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.WeekSpecifyGridColTimeTypeText          // ［時刻］
                                                    );

                    // サマータイム（週指定）の［始まり］の［時刻］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［終り］月の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_END_ROW, 1] == null ||
                    (MonthType)grdWeekSpecify[DATA_GRID_END_ROW, 1] == MonthType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.WeekSpecifyGridColMonthTypeText         // ［月］
                                                    );

                    // サマータイム（週指定）の［終り］の［月］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［終り］週の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_END_ROW, 2] == null ||
                    (WeekType)grdWeekSpecify[DATA_GRID_END_ROW, 2] == WeekType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.WeekSpecifyGridColWeekTypeText          // ［週］
                                                    );

                    // サマータイム（週指定）の［終り］の［週］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［終り］曜日の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_END_ROW, 3] == null ||
                    (WeekdayType)grdWeekSpecify[DATA_GRID_END_ROW, 3] == WeekdayType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.WeekSpecifyGridColWeekdayTypeText       // ［曜日］
                                                    );

                    // サマータイム（週指定）の［終り］の［曜日］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（週指定）［終り］時刻の必須チェックです。
                if (grdWeekSpecify[DATA_GRID_END_ROW, 4] == null ||
                    (TimeType)grdWeekSpecify[DATA_GRID_END_ROW, 4] == TimeType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdWeekSpecify.ItemName,                     // サマータイム（週指定）グリッド名称
                                                    Resources.WeekSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.WeekSpecifyGridColTimeTypeText          // ［時刻］
                                                    );

                    // サマータイム（週指定）の［終り］の［時刻］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }
            }

            // サマータイム（日付指定）の必須チェックです。
            if (this.grdDateSpecify.Enabled)
            {
                // サマータイム（日付指定）［始まり］月の必須チェックです。
                if (grdDateSpecify[DATA_GRID_START_ROW, 1] == null ||
                    (MonthType)grdDateSpecify[DATA_GRID_START_ROW, 1] == MonthType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdDateSpecify.ItemName,                     // サマータイム（日付指定）グリッド名称
                                                    Resources.DateSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.DateSpecifyGridColMonthTypeText         // ［月］
                                                    );

                    // サマータイム（日付指定）の［始まり］の［月］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（日付指定）［始まり］日の必須チェックです。
                if (grdDateSpecify[DATA_GRID_START_ROW, 2] == null ||
                    (DayType)grdDateSpecify[DATA_GRID_START_ROW, 2] == DayType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdDateSpecify.ItemName,                     // サマータイム（日付指定）グリッド名称
                                                    Resources.DateSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.DateSpecifyGridColDayTypeText           // ［日］
                                                    );

                    // サマータイム（日付指定）の［始まり］の［日］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（日付指定）［始まり］時刻の必須チェックです。
                if (grdDateSpecify[DATA_GRID_START_ROW, 3] == null ||
                    (TimeType)grdDateSpecify[DATA_GRID_START_ROW, 3] == TimeType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdDateSpecify.ItemName,                     // サマータイム（日付指定）グリッド名称
                                                    Resources.DateSpecifyGridRangeStartText,          // ［始まり］
                                                    Resources.DateSpecifyGridColTimeTypeText          // ［時刻］
                                                    );

                    // サマータイム（日付指定）の［始まり］の［時刻］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（日付指定）［終り］月の必須チェックです。
                if (grdDateSpecify[DATA_GRID_END_ROW, 1] == null ||
                    (MonthType)grdDateSpecify[DATA_GRID_END_ROW, 1] == MonthType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdDateSpecify.ItemName,                     // サマータイム（日付指定）グリッド名称
                                                    Resources.DateSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.DateSpecifyGridColMonthTypeText         // ［月］
                                                    );

                    // サマータイム（日付指定）の［終り］の［月］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（日付指定）［終り］日の必須チェックです。
                if (grdDateSpecify[DATA_GRID_END_ROW, 2] == null ||
                    (DayType)grdDateSpecify[DATA_GRID_END_ROW, 2] == DayType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdDateSpecify.ItemName,                     // サマータイム（日付指定）グリッド名称
                                                    Resources.DateSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.DateSpecifyGridColDayTypeText           // ［日］
                                                    );

                    // サマータイム（日付指定）の［終り］の［日］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }

                // サマータイム（日付指定）［終り］時刻の必須チェックです。
                if (grdDateSpecify[DATA_GRID_END_ROW, 3] == null ||
                    (TimeType)grdDateSpecify[DATA_GRID_END_ROW, 3] == TimeType.None)
                {
                    // 項目名称を生成します。
                    string itemName = string.Format("{0}[{1}:{2}]",
                                                    this.grdDateSpecify.ItemName,                     // サマータイム（日付指定）グリッド名称
                                                    Resources.DateSpecifyGridRangeEndText,            // ［終り］
                                                    Resources.DateSpecifyGridColTimeTypeText          // ［時刻］
                                                    );

                    // サマータイム（日付指定）の［終り］の［時刻］が選択されていない場合エラーとして追加します。
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, itemName));
                }
            }

            // アクセス間隔の必須チェックです。
            if (this.txtSynchronousInterval.Enabled && string.IsNullOrEmpty(this.txtSynchronousInterval.Text))
            {
                // Checks the interval only by empty Text, and only in cycle mode, when the box is
                // enabled. Whether out-of-range numbers are stopped depends on
                // CustomIntegerTextBox and its Min and Max.
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtSynchronousInterval.ItemName));
            }

            // アクセス間隔時刻（時）の必須チェックです。
            if (cmbHour.Enabled && (sbyte)cmbHour.IntValue == (sbyte)HourType.None)
            {
                // Both sides are narrowed to sbyte, matching the cast LeaveForm uses. The check
                // runs only while time-of-day mode has the combo enabled.
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, cmbHour.ItemName));
            }

            // アクセス間隔時刻（分）の必須チェックです。
            if (cmbMinute.Enabled && (sbyte)cmbMinute.IntValue == (sbyte)MinuteType.None)
            {
                // Same sbyte comparison for the minute combo, also limited to time-of-day mode.
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, cmbMinute.ItemName));
            }

            // 結果格納用AppCheckResultを作成します。
            AppCheckResult result = new AppCheckResult(errorList);

            // Errors from every section are gathered first, so one message box lists every missing
            // input. A false result makes LeaveForm set isCanceled and return before the
            // DataManager is touched.
            if (result.IsError)
            {
                // エラーが存在する場合
                result.ShowMessageBox(CLASS_CODE, 0);

                // チェック結果フラグを返却。
                return false;
            }
            else
            {
                // エラーが存在しない場合
                // チェック結果フラグを返却。
                return true;
            }
        }

        /// <summary>
        /// 設定値の整合性チェックを行います。
        /// </summary>
        /// <returns>チェック結果フラグ</returns>
        private bool CheckConsistency()
        {
            // エラーを格納するリストです。
            List<AppError> errorList = new List<AppError>();

            // 結果格納用AppCheckResultを作成します。
            AppCheckResult result;

            // データマネージャを取得します。
            DataManager dataManager = DataManager.GetInstance();

            // システム設定データを取得します。
            TimeData systemData = dataManager.SettingData.SystemSettingData.TimeData;

            // 同期方式がSNTPかつサマータイムありの場合、日付指定の日付の妥当性チェックを行います。
            if (systemData.SynchronousType == SynchronousType.Sntp &&
                systemData.BSummerTime &&
                systemData.SummerTimeType == SummerTimeType.Date)
            {
                // Reads the TimeData that LeaveForm has just stored on the DataManager, which is
                // why LeaveForm assigns it before calling this method. The start (index 0) and end
                // (index 1) entries are checked independently, and a null entry skips its own
                // check.
                if (systemData.DateSpecifyDataArray[0] != null)
                {
                    // サマータイムの日付指定グリッドで月日の整合性をチェックします。
                    result = DataManager.CheckDate(
                                                 systemData.DateSpecifyDataArray[0].MonthType,
                                                 systemData.DateSpecifyDataArray[0].DayType
                                                 );

                    // The message uses the display text of the grid's month and day cells, so it
                    // shows what the user sees rather than the enum values. The first error in the
                    // list picks the wording: a FebCheckError switches to the February message,
                    // and any other error keeps the general date message.
                    if (result.IsError)
                    {
                        // エラーメッセージを生成します。
                        string errorMessage = string.Format(Resources.DateCheckErrorMessage,
                                                            grdDateSpecify.ItemName,                                       // グリッド名称
                                                            Resources.DateSpecifyGridRangeStartText,                       // 始まり
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_START_ROW, 1).ToString(),
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_START_ROW, 2).ToString());

                        // 戻り値の先頭で判定してエラーメッセージを切り替えます。
                        if (result.ErrorList[0] is FebCheckError)
                        {
                            // Takes the same four arguments as the general message; only the
                            // format string changes.
                            errorMessage = string.Format(Resources.FebCheckErrorMessage,
                                                            grdDateSpecify.ItemName,                                       // グリッド名称
                                                            Resources.DateSpecifyGridRangeStartText,                       // 始まり
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_START_ROW, 1).ToString(),
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_START_ROW, 2).ToString());
                        }

                        // エラーとして追加します。
                        errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorMessage));
                    }
                }

                // The end row (index 1) mirrors the start-row check, using the end label and the
                // DATA_GRID_END_ROW cells.
                if (systemData.DateSpecifyDataArray[1] != null)
                {
                    // 終りの日付の月日の整合性をチェックします。
                    result = DataManager.CheckDate(
                                                 systemData.DateSpecifyDataArray[1].MonthType,
                                                 systemData.DateSpecifyDataArray[1].DayType
                                                 );

                    // If both rows fail, two CtrlErrors are added and shown together below.
                    if (result.IsError)
                    {
                        // エラーメッセージを生成します。
                        string errorMessage = string.Format(Resources.DateCheckErrorMessage,
                                                            grdDateSpecify.ItemName,                                       // グリッド名称
                                                            Resources.DateSpecifyGridRangeEndText,                         // 終り
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_END_ROW, 1).ToString(),
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_END_ROW, 2).ToString());

                        // 戻り値の先頭で判定してエラーメッセージを切り替えます。
                        if (result.ErrorList[0] is FebCheckError)
                        {
                            // February wording for the end row, with the same arguments as the
                            // general end-row message.
                            errorMessage = string.Format(Resources.FebCheckErrorMessage,
                                                            grdDateSpecify.ItemName,                                       // グリッド名称
                                                            Resources.DateSpecifyGridRangeEndText,                         // 終り
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_END_ROW, 1).ToString(),
                                                            grdDateSpecify.GetDataDisplay(DATA_GRID_END_ROW, 2).ToString());
                        }

                        // エラーとして追加します。
                        errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorMessage));
                    }
                }
            }

            // 結果格納用AppCheckResultを作成します。
            result = new AppCheckResult(errorList);

            // Returns false after showing all consistency errors, and LeaveForm then cancels
            // without committing. If SNTP, summer time or the date form is not selected, the list
            // stays empty and this returns true.
            if (result.IsError)
            {
                // エラーが存在する場合
                // ダイアログ表示を行います。
                result.ShowMessageBox(CLASS_CODE, 0);

                // チェック結果フラグを返却。
                return false;
            }
            else
            {
                // エラーが存在しない場合
                // チェック結果フラグを返却。
                return true;
            }
        }

        #endregion

        #region メソッド（プライベート・表示制御）

        /// <summary>
        /// コントロールの変更時の処理を定義します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // コントロールの再描画を実行します。
            RedrawControls(sender);

            // 変更済みフラグを上げます。
            this._isChanged = true;
        }

        /// <summary>
        /// 画面のコントロールを変更状態に応じて更新します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        private void RedrawControls(object sender)
        {
            // Form表示時にのみ一回
            if (sender == null)
            {
                // A null sender comes from EnterForm. It enters the cascade at the SNTP radio,
                // whose branch calls the summer-time and timing branches, which in turn call the
                // week/date radio branches, so one call sets the enabled state of every dependent
                // control. Back here, null matches none of the later branches.
                RedrawControls(rdoSynchronousSntp);
            }

            // SNTPサーバの同期方式が選択された時
            if (sender == this.rdoSynchronousSntp)
            {
                // SNTPサーバに関する項目の状態を変更します。
                // ラジオボタンで「SNTPサーバ」が選択された時
                if (rdoSynchronousSntp.Checked)
                {
                    // 有効にします。
                    this.txtSntpServer.Enabled = true;
                    // SNTP selected: the address, the zone, the summer-time switch and both timing
                    // radios become usable.
                    this.cmbTimeZone.Enabled = true;
                    this.chkSummerTime.Enabled = true;
                    this.rdoSynchronousTimingCycle.Enabled = true;
                    this.rdoSynchronousTimingTime.Enabled = true;
                }
                // ラジオボタンで「SNTPサーバ」が選択されない時
                else
                {
                    // 無効にします。
                    this.txtSntpServer.Enabled = false;
                    // SNTP not selected (CPU chosen): the same five controls are disabled, so
                    // CheckRequired skips the address and the zone.
                    this.cmbTimeZone.Enabled = false;
                    this.chkSummerTime.Enabled = false;
                    this.rdoSynchronousTimingCycle.Enabled = false;
                    this.rdoSynchronousTimingTime.Enabled = false;
                }

                // サマータイムの表示制御を実行します。
                RedrawControls(this.chkSummerTime);
                // Recomputes the enabled states that depend on the switch and timing radios just
                // changed. Trace with SNTP, summer time, the week form and cycle timing all
                // checked: the week grid and the interval are enabled, while the date grid, hour,
                // minute and weekday boxes are disabled.
                RedrawControls(this.rdoSynchronousTimingCycle);
                // Time-of-day branch: the hour, minute and weekday boxes follow this radio's
                // Checked state.
                RedrawControls(this.rdoSynchronousTimingTime);
            }

            // サマータイムがチェックされたときの表示制御です。
            if (sender == this.chkSummerTime)
            {
                // 週指定と日付指定の表示制御を行います。
                if (this.chkSummerTime.Checked && this.chkSummerTime.Enabled)
                {
                    // The form radios are enabled only when the switch is both checked and
                    // enabled. With CPU chosen the switch is disabled, so the radios are disabled
                    // even if the switch stays ticked.
                    this.rdoSummerTimeWeek.Enabled = true;
                    this.rdoSummerTimeDate.Enabled = true;
                }
                else
                {
                    // If either condition is false, both form radios are disabled.
                    this.rdoSummerTimeWeek.Enabled = false;
                    this.rdoSummerTimeDate.Enabled = false;
                }
                // ラジオボタンの再描画を行います。
                RedrawControls(this.rdoSummerTimeWeek);
                // Each grid's enabled state follows only its radio's Checked state; the radios'
                // Enabled value is not consulted. Every RedrawControls call, including each nested
                // one, ends by setting _isChanged, which is why EnterForm clears the flag after
                // its own call.
                RedrawControls(this.rdoSummerTimeDate);
            }

            // サマータイムの指定 週指定がチェックされたときのイベント処理です。
            if (sender == this.rdoSummerTimeWeek)
            {
                // 有効、無効制御を行います。
                if (this.rdoSummerTimeWeek.Checked)
                {
                    // サマータイム（週指定）の表示制御を行います。
                    this.grdWeekSpecify.Enabled = true;
                }
                else
                {
                    // サマータイム（週指定）の表示制御を行います。
                    this.grdWeekSpecify.Enabled = false;
                }
            }

            // サマータイムの指定 日付指定がチェックされたときのイベント処理です。
            if (sender == this.rdoSummerTimeDate)
            {
                // 有効、無効制御を行います。
                if (this.rdoSummerTimeDate.Checked)
                {
                    // サマータイム（日付指定）の表示制御を行います。
                    this.grdDateSpecify.Enabled = true;
                }
                else
                {
                    // サマータイム（日付指定）の表示制御を行います。
                    this.grdDateSpecify.Enabled = false;
                }
            }

            // アクセス間隔の周期指定がチェックされたときのイベント処理です。
            if (sender == this.rdoSynchronousTimingCycle)
            {
                // 有効、無効制御を行います。
                if (this.rdoSynchronousTimingCycle.Checked)
                {
                    // アクセス間隔の表示制御を行います。
                    this.txtSynchronousInterval.Enabled = true;
                }
                else
                {
                    // アクセス間隔の表示制御を行います。
                    this.txtSynchronousInterval.Enabled = false;
                }
            }

            // アクセス間隔時刻の時刻指定がチェックされたときのイベント処理です。
            if (sender == this.rdoSynchronousTimingTime)
            {
                // 有効、無効制御を行います。
                if (this.rdoSynchronousTimingTime.Checked)
                {
                    // アクセス間隔時刻（時）の表示制御を行います。
                    this.cmbHour.Enabled = true;

                    // アクセス間隔時刻（分）の表示制御を行います。
                    this.cmbMinute.Enabled = true;

                    // アクセス間隔曜日（日曜）の表示制御を行います。
                    this.chkSunday.Enabled = true;

                    // アクセス間隔曜日（月曜）の表示制御を行います。
                    this.chkMonday.Enabled = true;

                    // アクセス間隔曜日（火曜）の表示制御を行います。
                    this.chkTuesday.Enabled = true;

                    // アクセス間隔曜日（水曜）の表示制御を行います。
                    this.chkWednesday.Enabled = true;

                    // アクセス間隔曜日（木曜）の表示制御を行います。
                    this.chkThursday.Enabled = true;

                    // アクセス間隔曜日（金曜）の表示制御を行います。
                    this.chkFriday.Enabled = true;

                    // アクセス間隔曜日（土曜）の表示制御を行います。
                    this.chkSaturday.Enabled = true;
                }
                else
                {
                    // アクセス間隔時刻（時）の表示制御を行います。
                    this.cmbHour.Enabled = false;

                    // アクセス間隔時刻（分）の表示制御を行います。
                    this.cmbMinute.Enabled = false;

                    // アクセス間隔曜日（日曜）の表示制御を行います。
                    this.chkSunday.Enabled = false;

                    // アクセス間隔曜日（月曜）の表示制御を行います。
                    this.chkMonday.Enabled = false;

                    // アクセス間隔曜日（火曜）の表示制御を行います。
                    this.chkTuesday.Enabled = false;

                    // アクセス間隔曜日（水曜）の表示制御を行います。
                    this.chkWednesday.Enabled = false;

                    // アクセス間隔曜日（木曜）の表示制御を行います。
                    this.chkThursday.Enabled = false;

                    // アクセス間隔曜日（金曜）の表示制御を行います。
                    this.chkFriday.Enabled = false;

                    // アクセス間隔曜日（土曜）の表示制御を行います。
                    this.chkSaturday.Enabled = false;
                }
            }

            // 変更済みフラグを上げます。
            this._isChanged = true;
        }

        #endregion

        #endregion

    }
}
