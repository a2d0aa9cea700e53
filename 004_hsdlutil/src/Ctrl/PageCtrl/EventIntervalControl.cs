/*
 * Edits the monitoring interval of one event setting. EnterPage opens a DataManager change, copies
 * the stored values into the controls and clears the change flag. LeavePage first checks that a
 * unit is selected, then writes the control values into a clone and assigns it to the setting.
 * Next it runs the count and interval checks, and finally optimizes the device data and commits.
 * On any failure it shows a message and sets isCanceled, so Commit is not reached.
 * ExEventIntervalControl runs the same flow and only changes which event setting is edited.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// イベント設定の「監視間隔」ページ（ReportIntervalControl と同じ流れ：
    /// 表示時 StartChange、離脱時に必須・整合性チェックして Commit）
    /// </summary>
    public class EventIntervalControl : PageControl
    {
        /// <summary>
        /// Passed with detail code 0 to every error message this page shows.
        /// </summary>
        private const UInt16 CLASS_CODE = 1050;

        private GroupBox grpIntervalType;
        private GroupBox grpHighSpeed;
        private GroupBox grpNormal;
        private RadioButton rdoHighSpeed;
        private RadioButton rdoNormal;
        private RadioButton rdoScan;
        private RadioButton rdoMilliSecond;
        private NumericUpDown numMilliSecond;
        private CheckBox chkContinuous;
        private RadioButton rdoSecond;
        private RadioButton rdoInterval;
        private NumericUpDown numSecond;
        private NumericUpDown numIntervalTime;
        private ComboBox cmbIntervalTimeUnit;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventIntervalControl));
            this.grpIntervalType = new System.Windows.Forms.GroupBox();
            this.rdoHighSpeed = new System.Windows.Forms.RadioButton();
            this.rdoNormal = new System.Windows.Forms.RadioButton();
            this.grpHighSpeed = new System.Windows.Forms.GroupBox();
            this.rdoScan = new System.Windows.Forms.RadioButton();
            this.rdoMilliSecond = new System.Windows.Forms.RadioButton();
            this.numMilliSecond = new System.Windows.Forms.NumericUpDown();
            this.chkContinuous = new System.Windows.Forms.CheckBox();
            this.grpNormal = new System.Windows.Forms.GroupBox();
            this.rdoSecond = new System.Windows.Forms.RadioButton();
            this.numSecond = new System.Windows.Forms.NumericUpDown();
            this.rdoInterval = new System.Windows.Forms.RadioButton();
            this.numIntervalTime = new System.Windows.Forms.NumericUpDown();
            this.cmbIntervalTimeUnit = new System.Windows.Forms.ComboBox();
            this.grpIntervalType.SuspendLayout();
            this.grpHighSpeed.SuspendLayout();
            this.grpNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIntervalType
            // 
            this.grpIntervalType.Controls.Add(this.rdoHighSpeed);
            this.grpIntervalType.Controls.Add(this.rdoNormal);
            resources.ApplyResources(this.grpIntervalType, "grpIntervalType");
            this.grpIntervalType.Name = "grpIntervalType";
            this.grpIntervalType.TabStop = false;
            // 
            // rdoHighSpeed
            // 
            resources.ApplyResources(this.rdoHighSpeed, "rdoHighSpeed");
            this.rdoHighSpeed.Name = "rdoHighSpeed";
            this.rdoHighSpeed.CheckedChanged += new System.EventHandler(this.RadioChanged);
            // 
            // rdoNormal
            // 
            resources.ApplyResources(this.rdoNormal, "rdoNormal");
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.CheckedChanged += new System.EventHandler(this.RadioChanged);
            // 
            // grpHighSpeed
            // 
            this.grpHighSpeed.Controls.Add(this.rdoScan);
            this.grpHighSpeed.Controls.Add(this.rdoMilliSecond);
            this.grpHighSpeed.Controls.Add(this.numMilliSecond);
            this.grpHighSpeed.Controls.Add(this.chkContinuous);
            resources.ApplyResources(this.grpHighSpeed, "grpHighSpeed");
            this.grpHighSpeed.Name = "grpHighSpeed";
            this.grpHighSpeed.TabStop = false;
            // 
            // rdoScan
            // 
            resources.ApplyResources(this.rdoScan, "rdoScan");
            this.rdoScan.Name = "rdoScan";
            this.rdoScan.CheckedChanged += new System.EventHandler(this.RadioChanged);
            // 
            // rdoMilliSecond
            // 
            resources.ApplyResources(this.rdoMilliSecond, "rdoMilliSecond");
            this.rdoMilliSecond.Name = "rdoMilliSecond";
            this.rdoMilliSecond.CheckedChanged += new System.EventHandler(this.RadioChanged);
            // 
            // numMilliSecond
            // 
            resources.ApplyResources(this.numMilliSecond, "numMilliSecond");
            this.numMilliSecond.Maximum = new decimal(32767);
            this.numMilliSecond.Minimum = new decimal(1);
            this.numMilliSecond.Name = "numMilliSecond";
            this.numMilliSecond.ValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkContinuous
            // 
            resources.ApplyResources(this.chkContinuous, "chkContinuous");
            this.chkContinuous.Name = "chkContinuous";
            this.chkContinuous.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpNormal
            // 
            this.grpNormal.Controls.Add(this.rdoSecond);
            this.grpNormal.Controls.Add(this.numSecond);
            this.grpNormal.Controls.Add(this.rdoInterval);
            this.grpNormal.Controls.Add(this.numIntervalTime);
            this.grpNormal.Controls.Add(this.cmbIntervalTimeUnit);
            resources.ApplyResources(this.grpNormal, "grpNormal");
            this.grpNormal.Name = "grpNormal";
            this.grpNormal.TabStop = false;
            // 
            // rdoSecond
            // 
            resources.ApplyResources(this.rdoSecond, "rdoSecond");
            this.rdoSecond.Name = "rdoSecond";
            this.rdoSecond.CheckedChanged += new System.EventHandler(this.RadioChanged);
            // 
            // numSecond
            // 
            resources.ApplyResources(this.numSecond, "numSecond");
            this.numSecond.Maximum = new decimal(32767);
            this.numSecond.Minimum = new decimal(1);
            this.numSecond.Name = "numSecond";
            this.numSecond.ValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoInterval
            // 
            resources.ApplyResources(this.rdoInterval, "rdoInterval");
            this.rdoInterval.Name = "rdoInterval";
            this.rdoInterval.CheckedChanged += new System.EventHandler(this.RadioChanged);
            // 
            // numIntervalTime
            // 
            resources.ApplyResources(this.numIntervalTime, "numIntervalTime");
            this.numIntervalTime.Maximum = new decimal(59);
            this.numIntervalTime.Name = "numIntervalTime";
            this.numIntervalTime.ValueChanged += new System.EventHandler(this.DataChanged);
            // 
            // cmbIntervalTimeUnit
            // 
            this.cmbIntervalTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIntervalTimeUnit, "cmbIntervalTimeUnit");
            this.cmbIntervalTimeUnit.Name = "cmbIntervalTimeUnit";
            this.cmbIntervalTimeUnit.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // EventIntervalControl
            // 
            this.Controls.Add(this.grpIntervalType);
            this.Controls.Add(this.grpHighSpeed);
            this.Controls.Add(this.grpNormal);
            resources.ApplyResources(this, "$this");
            this.Name = "EventIntervalControl";
            this.grpIntervalType.ResumeLayout(false);
            this.grpIntervalType.PerformLayout();
            this.grpHighSpeed.ResumeLayout(false);
            this.grpHighSpeed.PerformLayout();
            this.grpNormal.ResumeLayout(false);
            this.grpNormal.PerformLayout();
            this.ResumeLayout(false);
        }

        public EventIntervalControl()
        {
            InitializeComponent();
            // The items are the enum values themselves, so SelectedItem can be assigned a
            // TimeUnitType in EnterPage and cast back to one in LeavePage.
            foreach (object unit in Enum.GetValues(typeof(TimeUnitType)))
            {
                this.cmbIntervalTimeUnit.Items.Add(unit);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being checked. Each
        /// time, the dependent inputs are re-enabled and the page is marked changed.
        /// </summary>
        private void RadioChanged(object sender, EventArgs e)
        {
            RedrawControls();
            this._isChanged = true;
        }

        private void DataChanged(object sender, EventArgs e)
        {
            this._isChanged = true;
        }

        /// <summary>
        /// Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values are forced
        /// into range. For example, numIntervalTime (0..59) given 75 shows 59, and numMilliSecond
        /// (1..32767) given 0 shows 1.
        /// </summary>
        private static decimal Clamp(NumericUpDown number, int value)
        {
            return Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        /// <summary>
        /// 編集するイベント設定
        /// </summary>
        protected virtual EventSettingData GetEventSettingData(DataManager dataManager)
        {
            // Picks the event setting at the owning panel's SettingIndex. This method is virtual
            // so the extended variant can point to a different array.
            return dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex];
        }

        public override void EnterPage()
        {
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            // The change opened here is later closed by Commit in LeavePage or by Rollback in
            // PageControl.CancelPage.
            dataManager.StartChange();
            EventIntervalData data = GetEventSettingData(dataManager).EventIntervalData;

            // Both buttons of each pair are set from the same stored value. If that value matches
            // neither, both stay unchecked, and LeavePage then writes Normal, Scan or Second.
            this.rdoHighSpeed.Checked = data.EventIntervalType == EventIntervalType.HighSpeed;
            this.rdoNormal.Checked = data.EventIntervalType == EventIntervalType.Normal;
            this.rdoScan.Checked = data.EventUnitType == EventUnitType.Scan;
            this.rdoMilliSecond.Checked = data.EventUnitType == EventUnitType.MilliSecond;
            this.numMilliSecond.Value = Clamp(this.numMilliSecond, data.IMilliSecond);
            this.chkContinuous.Checked = data.BContinuous;
            this.rdoSecond.Checked = data.EventGeneralUnitType == EventGeneralUnitType.Second;
            this.rdoInterval.Checked = data.EventGeneralUnitType == EventGeneralUnitType.Interval;
            this.numSecond.Value = Clamp(this.numSecond, data.ISecond);
            this.numIntervalTime.Value = Clamp(this.numIntervalTime, data.IIntervalTime);
            this.cmbIntervalTimeUnit.SelectedItem = data.IntervalTimeUnitType;
            // Enabling depends on the radio states, so it is recomputed only after every value is
            // loaded.
            RedrawControls();
            // Loading the controls above fires RadioChanged and DataChanged, which set the flag,
            // so it is cleared last.
            this._isChanged = false;
        }

        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            DataManager dataManager = DataManager.GetInstance();
            EventSettingData setting = GetEventSettingData(dataManager);

            // A unit is required only while the combo is enabled, which happens only for Normal
            // with Interval selected.
            if (isRequiredCheck && this.cmbIntervalTimeUnit.Enabled && this.cmbIntervalTimeUnit.SelectedItem == null)
            {
                new DataRequiredError(CLASS_CODE, 0, "Interval").ShowMessageBox();
                isCanceled = true;
                return;
            }

            // All fields are written to the clone, which is assigned to the setting only after
            // every field is filled.
            EventIntervalData data = (EventIntervalData)setting.EventIntervalData.Clone();
            // Values from disabled inputs are also saved, so the high-speed fields keep their
            // values while Normal is selected, and the reverse.
            data.EventIntervalType = this.rdoHighSpeed.Checked ? EventIntervalType.HighSpeed : EventIntervalType.Normal;
            data.EventUnitType = this.rdoMilliSecond.Checked ? EventUnitType.MilliSecond : EventUnitType.Scan;
            data.IMilliSecond = (int)this.numMilliSecond.Value;
            data.BContinuous = this.chkContinuous.Checked;
            data.EventGeneralUnitType = this.rdoInterval.Checked ? EventGeneralUnitType.Interval : EventGeneralUnitType.Second;
            data.ISecond = (int)this.numSecond.Value;
            data.IIntervalTime = (int)this.numIntervalTime.Value;
            // With no selection, the clone keeps the unit it already had.
            if (this.cmbIntervalTimeUnit.SelectedItem != null)
            {
                data.IntervalTimeUnitType = (TimeUnitType)this.cmbIntervalTimeUnit.SelectedItem;
            }
            // The count checks below take no data argument, so the new values are stored on the
            // setting before they run. On a check failure this assignment stays in place, but no
            // Commit happens.
            setting.EventIntervalData = data;

            // 整合性チェック（ReportIntervalControl と同じ）
            AppCheckResult result = DataManager.CheckHighSpeedSettingCount();
            // The first error wins, and later checks are skipped. The interval time is checked
            // only for Normal with Interval, and the returned time string is not used.
            if (!result.IsError)
            {
                result = DataManager.CheckContinuousSettingCount();
            }
            if (!result.IsError && data.EventIntervalType == EventIntervalType.Normal && data.EventGeneralUnitType == EventGeneralUnitType.Interval)
            {
                string timeString;
                result = DataManager.CheckIntervalTime(data.IIntervalTime, data.IntervalTimeUnitType, out timeString);
            }
            if (result.IsError)
            {
                result.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

            // Runs after every check has passed. If Commit throws an AppException, the error is
            // shown and leaving is cancelled.
            DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);
            try
            {
                dataManager.Commit();
            }
            catch (AppException appException)
            {
                appException.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = true;
            }
        }

        /// <summary>
        /// High speed enables scan, milliseconds and continuous, with the millisecond number active
        /// only while its radio is checked. Normal enables second and interval, each with its own
        /// inputs.
        /// </summary>
        private void RedrawControls()
        {
            bool high = this.rdoHighSpeed.Checked;
            this.rdoScan.Enabled = high;
            this.rdoMilliSecond.Enabled = high;
            this.numMilliSecond.Enabled = high && this.rdoMilliSecond.Checked;
            this.chkContinuous.Enabled = high;
            this.rdoSecond.Enabled = !high;
            this.rdoInterval.Enabled = !high;
            this.numSecond.Enabled = !high && this.rdoSecond.Checked;
            this.numIntervalTime.Enabled = !high && this.rdoInterval.Checked;
            this.cmbIntervalTimeUnit.Enabled = !high && this.rdoInterval.Checked;
        }
    }

    /// <summary>
    /// 拡張イベント設定の「監視間隔」ページ（拡張イベントの中のイベント設定を編集する）
    /// </summary>
    public class ExEventIntervalControl : EventIntervalControl
    {
        /// <summary>
        /// An extended event wraps an EventSettingData. It is reached through
        /// ExEventSettingDataArray using the same SettingIndex.
        /// </summary>
        protected override EventSettingData GetEventSettingData(DataManager dataManager)
        {
            return dataManager.SettingData.ExEventSettingDataArray[this._settingControl.SettingIndex].EventSettingData;
        }
    }
}
