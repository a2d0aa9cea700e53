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
        private const UInt16 CLASS_CODE = 1050;

        private RadioButton rdoHighSpeed;
        private RadioButton rdoNormal;
        private RadioButton rdoUnitScan;
        private RadioButton rdoUnitMilliSecond;
        private NumericUpDown numMilliSecond;
        private CheckBox chkContinuous;
        private RadioButton rdoGeneralSecond;
        private RadioButton rdoGeneralInterval;
        private NumericUpDown numSecond;
        private NumericUpDown numIntervalTime;
        private ComboBox cmbIntervalTimeUnit;

        public EventIntervalControl()
        {
            this.SuspendLayout();
            GroupBox grpType = Group("Interval", 8, 8, 2);
            this.rdoHighSpeed = Radio(grpType, "HighSpeed", 0);
            this.rdoNormal = Radio(grpType, "Normal", 1);
            GroupBox grpHigh = Group("HighSpeed", 8, 76, 4);
            this.rdoUnitScan = Radio(grpHigh, "Scan", 0);
            this.rdoUnitMilliSecond = Radio(grpHigh, "ms", 1);
            this.numMilliSecond = Number(grpHigh, 1, 1, 32767);
            this.chkContinuous = new CheckBox();
            this.chkContinuous.Text = "Continuous";
            this.chkContinuous.Location = new Point(12, 20 + 3 * 24);
            this.chkContinuous.AutoSize = true;
            grpHigh.Controls.Add(this.chkContinuous);
            GroupBox grpNormal = Group("Normal", 8, 192, 4);
            this.rdoGeneralSecond = Radio(grpNormal, "Second", 0);
            this.numSecond = Number(grpNormal, 1, 1, 32767);
            this.rdoGeneralInterval = Radio(grpNormal, "Interval", 2);
            this.numIntervalTime = Number(grpNormal, 3, 0, 59);
            this.cmbIntervalTimeUnit = new ComboBox();
            this.cmbIntervalTimeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object unit in Enum.GetValues(typeof(TimeUnitType)))
            {
                this.cmbIntervalTimeUnit.Items.Add(unit);
            }
            this.cmbIntervalTimeUnit.Location = new Point(260, 20 + 3 * 24);
            grpNormal.Controls.Add(this.cmbIntervalTimeUnit);
            foreach (RadioButton radio in new RadioButton[] { this.rdoHighSpeed, this.rdoNormal, this.rdoUnitScan, this.rdoUnitMilliSecond, this.rdoGeneralSecond, this.rdoGeneralInterval })
            {
                radio.CheckedChanged += delegate { RedrawControls(); this._isChanged = true; };
            }
            this.Size = new Size(440, 320);
            this.ResumeLayout(false);
        }

        private GroupBox Group(string text, int x, int y, int rows)
        {
            GroupBox group = new GroupBox();
            group.Text = text;
            group.Location = new Point(x, y);
            group.Size = new Size(420, 24 + rows * 24);
            this.Controls.Add(group);
            return group;
        }

        private static RadioButton Radio(GroupBox group, string text, int row)
        {
            RadioButton radio = new RadioButton();
            radio.Text = text;
            radio.Location = new Point(12, 20 + row * 24);
            radio.AutoSize = true;
            group.Controls.Add(radio);
            return radio;
        }

        private static NumericUpDown Number(GroupBox group, int row, int min, int max)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = min;
            number.Maximum = max;
            number.Location = new Point(160, 20 + row * 24);
            group.Controls.Add(number);
            return number;
        }

        private static decimal Clamp(NumericUpDown number, int value)
        {
            return Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        /// <summary>
        /// 編集するイベント設定
        /// </summary>
        protected virtual EventSettingData GetEventSettingData(DataManager dataManager)
        {
            return dataManager.SettingData.EventSettingDataArray[this._settingControl.SettingIndex];
        }

        public override void EnterPage()
        {
            base.EnterPage();
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();
            EventIntervalData data = GetEventSettingData(dataManager).EventIntervalData;

            this.rdoHighSpeed.Checked = data.EventIntervalType == EventIntervalType.HighSpeed;
            this.rdoNormal.Checked = data.EventIntervalType == EventIntervalType.Normal;
            this.rdoUnitScan.Checked = data.EventUnitType == EventUnitType.Scan;
            this.rdoUnitMilliSecond.Checked = data.EventUnitType == EventUnitType.MilliSecond;
            this.numMilliSecond.Value = Clamp(this.numMilliSecond, data.IMilliSecond);
            this.chkContinuous.Checked = data.BContinuous;
            this.rdoGeneralSecond.Checked = data.EventGeneralUnitType == EventGeneralUnitType.Second;
            this.rdoGeneralInterval.Checked = data.EventGeneralUnitType == EventGeneralUnitType.Interval;
            this.numSecond.Value = Clamp(this.numSecond, data.ISecond);
            this.numIntervalTime.Value = Clamp(this.numIntervalTime, data.IIntervalTime);
            this.cmbIntervalTimeUnit.SelectedItem = data.IntervalTimeUnitType;
            RedrawControls();
            this._isChanged = false;
        }

        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);
            DataManager dataManager = DataManager.GetInstance();
            EventSettingData setting = GetEventSettingData(dataManager);

            if (isRequiredCheck && this.cmbIntervalTimeUnit.Enabled && this.cmbIntervalTimeUnit.SelectedItem == null)
            {
                new DataRequiredError(CLASS_CODE, 0, "Interval").ShowMessageBox();
                isCanceled = true;
                return;
            }

            EventIntervalData data = (EventIntervalData)setting.EventIntervalData.Clone();
            data.EventIntervalType = this.rdoHighSpeed.Checked ? EventIntervalType.HighSpeed : EventIntervalType.Normal;
            data.EventUnitType = this.rdoUnitMilliSecond.Checked ? EventUnitType.MilliSecond : EventUnitType.Scan;
            data.IMilliSecond = (int)this.numMilliSecond.Value;
            data.BContinuous = this.chkContinuous.Checked;
            data.EventGeneralUnitType = this.rdoGeneralInterval.Checked ? EventGeneralUnitType.Interval : EventGeneralUnitType.Second;
            data.ISecond = (int)this.numSecond.Value;
            data.IIntervalTime = (int)this.numIntervalTime.Value;
            if (this.cmbIntervalTimeUnit.SelectedItem != null)
            {
                data.IntervalTimeUnitType = (TimeUnitType)this.cmbIntervalTimeUnit.SelectedItem;
            }
            setting.EventIntervalData = data;

            // 整合性チェック（ReportIntervalControl と同じ）
            AppCheckResult result = DataManager.CheckHighSpeedSettingCount();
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

        private void RedrawControls()
        {
            bool high = this.rdoHighSpeed.Checked;
            this.rdoUnitScan.Enabled = high;
            this.rdoUnitMilliSecond.Enabled = high;
            this.numMilliSecond.Enabled = high && this.rdoUnitMilliSecond.Checked;
            this.chkContinuous.Enabled = high;
            this.rdoGeneralSecond.Enabled = !high;
            this.rdoGeneralInterval.Enabled = !high;
            this.numSecond.Enabled = !high && this.rdoGeneralSecond.Checked;
            this.numIntervalTime.Enabled = !high && this.rdoGeneralInterval.Checked;
            this.cmbIntervalTimeUnit.Enabled = !high && this.rdoGeneralInterval.Checked;
        }
    }

    /// <summary>
    /// 拡張イベント設定の「監視間隔」ページ（拡張イベントの中のイベント設定を編集する）
    /// </summary>
    public class ExEventIntervalControl : EventIntervalControl
    {
        protected override EventSettingData GetEventSettingData(DataManager dataManager)
        {
            return dataManager.SettingData.ExEventSettingDataArray[this._settingControl.SettingIndex].EventSettingData;
        }
    }
}
