/*
 * Edits the logging type (always or trigger) and the file type (CSV or binary) of the entry in the
 * shared DataManager settings that the parent settings control selects with SettingIndex.
 * EnterPage copies that entry into the four radio buttons and records the current choices in
 * loggingTypeBk and fileTypeBk. DataChanged handles every button change: it may ask for
 * confirmation, reset dependent data, remove tabs from the parent's ListTabs, and then raise
 * LoggingTypeChanged or LoggingFileTypeChanged. LeavePage writes the buttons back into the entry
 * and commits. isLoaded stays false until the first EnterPage has filled the buttons, so earlier
 * changes skip the confirmation and reset branches.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

#endregion

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	public partial class LoggingTypeControl
	{
        //-----------------------------
        // メンバー変数：データ

        private bool isLoaded;

        //========================================================
        // コンストラクタ
        //========================================================

        public LoggingTypeControl()
        {
            // InitializeComponent hooks CheckedChanged of all four radio buttons to DataChanged.
            this.InitializeComponent();
        }

        //========================================================
        // 各種メソッド
        //========================================================
        // ページロード
        override public void EnterPage()
		{
			base.EnterPage();
			DataManager dataMgr = DataManager.GetInstance();

			dataMgr.StartChange();

			// The same SettingIndex picks the LoggingSettingDataArray entry in LeavePage and
			// DataChanged, so all three work on one entry.
			int settingIndex = this._settingControl.SettingIndex;
			LoggingTypeData loggingTypeData = dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData;
			// Each type button is set from an equality test, so Always or Trigger checks exactly
			// one of the pair; any other LoggingType leaves both unchecked.
			this.rdoLoggingTypeAlways.BoolValue = (loggingTypeData.LoggingType == LoggingType.Always);
			this.rdoLoggingTypeTrigger.BoolValue = (loggingTypeData.LoggingType == LoggingType.Trigger);
			// The file type buttons copy the stored flags directly, so they show whatever
			// combination the data holds.
			this.rdoLoggingFileTypeCsv.BoolValue = loggingTypeData.FileTypeData.BCsv;
			this.rdoLoggingFileTypeBinary.BoolValue = loggingTypeData.FileTypeData.BBinary;

			// 画面の再描画
			this.RedrawControls(null);

            // 変更フラグクリア
			this._isChanged = false;
			// The flags are set only after the buttons are filled, so _isChanged ends up false
			// once the page has loaded.
			this.isLoaded = true;

			// 設定データの同値置き換え（Controlと同値にする）
			this.loggingTypeBk = loggingTypeData.LoggingType;
			// If both flags are true, the second test wins and fileTypeBk becomes Binary; if
			// neither is true, it keeps its previous value.
			if (loggingTypeData.FileTypeData.BCsv)
            {
				this.fileTypeBk = FileType.Csv;
			}
			if (loggingTypeData.FileTypeData.BBinary)
            {
				this.fileTypeBk = FileType.Binary;
			}
		}

        // ページ離脱
        override public void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// 必須チェック
			if (isRequiredCheck && !this.CheckRequired())
            {
				// Cancelling here returns before anything is written to the shared data.
				isCanceled = true;
				return;
			}

			// 入力データ取得
			DataManager dataMgr = DataManager.GetInstance();
			// A new LoggingTypeData replaces the stored one completely; if neither type button is
			// checked, LoggingType keeps the constructor's default.
			LoggingTypeData loggingTypeData = new LoggingTypeData();
			if (this.rdoLoggingTypeAlways.BoolValue) { loggingTypeData.LoggingType = LoggingType.Always; }
			if (this.rdoLoggingTypeTrigger.BoolValue) { loggingTypeData.LoggingType = LoggingType.Trigger; }
			loggingTypeData.FileTypeData.BCsv = this.rdoLoggingFileTypeCsv.BoolValue;
			loggingTypeData.FileTypeData.BBinary = this.rdoLoggingFileTypeBinary.BoolValue;
			int settingIndex = this._settingControl.SettingIndex;
			// The entry is written before the consistency check, so a failed check cancels leaving
			// but keeps the new values in the array.
			dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTypeData = loggingTypeData;

			// 整合性チェック
			if (!this.CheckConsistency())
            {
				isCanceled = true;
				return;
			}

			// Device data is optimized for this entry before Commit stores the changes.
			DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

			// データ更新処理
			try
			{
				// 呼び出し
				dataMgr.Commit();
			}
			catch (AppException appEx)
            {
				// If Commit fails, the error is shown and leaving is cancelled; the values written
				// above stay in the array.
				appEx.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
			}
		}

        //-----------------------------
        // 各部品処理

        // 必須チェック
        private bool CheckRequired()
		{
			// Errors collected in listError go into AppCheckResult; if it reports an error, the
			// message is shown and false makes LeavePage cancel.
			List<AppError> listError = new List<AppError>();
			AppCheckResult checkResult = new AppCheckResult(listError);

			if (checkResult.IsError)
            {
				checkResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}
			return true;
		}

		// 整合性チェック
		private bool CheckConsistency()
		{
			return true;
		}

		// チェック状態変更イベント
		private void DataChanged(object sender, EventArgs e)
		{
			// Confirmations and resets run only after the first load; the events and the redraw
			// further down run in either case.
			if (this.isLoaded)
            {
				// 確認メッセージ出力
				if (sender == this.rdoLoggingTypeAlways && this.rdoLoggingTypeAlways.Checked &&
					this.loggingTypeBk == LoggingType.Trigger)
                {
					// Switching from Trigger to Always must first pass this check; on error the
					// Trigger button is checked again. If that raises DataChanged again,
					// loggingTypeBk is still Trigger, so neither type branch runs.
					AppCheckResult checkResult = DataManager.CheckChangeLoggingType(this._settingControl.SettingIndex);
					if (checkResult.IsError)
                    {
						this.rdoLoggingTypeTrigger.Checked = true;
						this.rdoLoggingTypeTrigger.Select();
						checkResult.ShowMessageBox(CLASS_CODE, 0);
						return;
					}
					DataManager dataMgr = DataManager.GetInstance();
					int settingIndex = this._settingControl.SettingIndex;
					StringBuilder message = new StringBuilder();
					LoggingControl control = (LoggingControl) this._settingControl;
					// The message is built from up to two parts: one if a trigger, filter or line
					// tab is open, one for a short high-speed interval.
					if (this._settingControl.ListTabs.Contains(control.TabPageLoggingTrigger) ||
						this._settingControl.ListTabs.Contains(control.TabPageLoggingFilter) ||
						this._settingControl.ListTabs.Contains(control.TabPageLoggingLine))
                    {
						if (!string.IsNullOrEmpty(message.ToString()))
                        {
							message.Append("\r\n");
						}
						message.Append(Resources.ChangeLoggingTypeTriggerInitConfirmMessage);
					}
					if (this._settingControl.ListTabs.Contains(control.TabPageLoggingInterval))
                    {
						LoggingIntervalData loggingIntervalData = dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
						// An interval qualifies only if it is high speed and in milliseconds with
						// a value under 3, such as 1 or 2; a value of 3 does not add the message.
						if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed &&
							loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond &&
							loggingIntervalData.IMilliSecond < 3)
                        {
							// A CRLF separates the second part from the first when both apply.
							if (!string.IsNullOrEmpty(message.ToString()))
                            {
								message.Append("\r\n");
							}
							message.Append(Resources.ChangeLoggingTypeIntervalMilliSecondInitConfirmMessage);
						}
					}
					if (!string.IsNullOrEmpty(message.ToString()))
                    {
						// When a message was built, only OK lets the switch continue; any other
						// answer checks Trigger again and leaves the data unchanged.
						string msg = string.Format(Resources.ChangeLoggingTypeTriggerInitConfirmFormat, message.ToString());
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, msg);
						if (ctrlError.ShowMessageBox() != DialogResult.OK)
                        {
							this.rdoLoggingTypeTrigger.Checked = true;
							this.rdoLoggingTypeTrigger.Select();
							return;
						}
					}
					// Trigger, filter and line data are reset and their tabs removed even when no
					// confirmation was shown; Remove on a tab that is not in the list has no
					// effect.
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData = new LoggingFilterData();
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();

					DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

					this._settingControl.ListTabs.Remove(control.TabPageLoggingTrigger);
					this._settingControl.ListTabs.Remove(control.TabPageLoggingFilter);
					this._settingControl.ListTabs.Remove(control.TabPageLoggingLine);

					if (this._settingControl.ListTabs.Contains(control.TabPageLoggingInterval))
                    {
						LoggingIntervalData loggingIntervalData = dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;
						if (loggingIntervalData.LoggingIntervalType == LoggingIntervalType.HighSpeed &&
							loggingIntervalData.LoggingUnitType == LoggingUnitType.MilliSecond &&
							loggingIntervalData.IMilliSecond < 3)
                        {
							// Under the same condition that added the interval message, the
							// interval is raised to the 3 ms minimum, so 1 becomes 3.
							loggingIntervalData.IMilliSecond = 3;
						}
					}
					// The backup changes only after a completed reset, so every early return above
					// leaves it at Trigger and the next attempt asks again.
					this.loggingTypeBk = LoggingType.Always;
				}
				// Switching from Always to Trigger needs no DataManager check; confirmation is
				// asked only when one of the three tabs is open.
				if (sender == this.rdoLoggingTypeTrigger && this.rdoLoggingTypeTrigger.Checked &&
					this.loggingTypeBk == LoggingType.Always)
                {
					LoggingControl control = (LoggingControl) this._settingControl;
					if (this._settingControl.ListTabs.Contains(control.TabPageLoggingTrigger) ||
						this._settingControl.ListTabs.Contains(control.TabPageLoggingFilter) ||
						this._settingControl.ListTabs.Contains(control.TabPageLoggingLine))
                    {
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.ChangeLoggingTypeAlwaysInitConfirmMessage);
						if (ctrlError.ShowMessageBox() != DialogResult.OK)
                        {
							this.rdoLoggingTypeAlways.Checked = true;
							this.rdoLoggingTypeAlways.Select();
							return;
						}
					}

					DataManager dataMgr = DataManager.GetInstance();
					int settingIndex = this._settingControl.SettingIndex;
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = new LoggingTriggerData();
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingFilterData = new LoggingFilterData();
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingLineData = new LoggingLineData();

					DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

					this._settingControl.ListTabs.Remove(control.TabPageLoggingTrigger);
					this._settingControl.ListTabs.Remove(control.TabPageLoggingFilter);
					this._settingControl.ListTabs.Remove(control.TabPageLoggingLine);
					this.loggingTypeBk = LoggingType.Trigger;
				}
				// The file type branches run on the button that loses its check, and only if it is
				// enabled. If CSV was the recorded type, CSV data is reset and its tab removed.
				if (sender == this.rdoLoggingFileTypeCsv && this.rdoLoggingFileTypeCsv.Enabled &&
					!this.rdoLoggingFileTypeCsv.Checked && this.fileTypeBk == FileType.Csv)
                {
					LoggingControl control = (LoggingControl) this._settingControl;
					if (this._settingControl.ListTabs.Contains(control.TabPageLoggingCsv))
                    {
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.ChangeFileTypeCsvInitConfirmMessage);
						if (ctrlError.ShowMessageBox() != DialogResult.OK)
                        {
							this.rdoLoggingFileTypeCsv.Checked = true;
							this.rdoLoggingFileTypeCsv.Select();
							return;
						}
					}

					DataManager dataMgr = DataManager.GetInstance();
					int settingIndex = this._settingControl.SettingIndex;
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData = new LoggingCsvData();

					this._settingControl.ListTabs.Remove(control.TabPageLoggingCsv);
					this.fileTypeBk = FileType.Binary;
				}
				// Leaving binary must first pass CheckChangeFileTypeBinary; on error the binary
				// button is checked again and the message is shown.
				if (sender == this.rdoLoggingFileTypeBinary && this.rdoLoggingFileTypeBinary.Enabled &&
					!this.rdoLoggingFileTypeBinary.Checked && this.fileTypeBk == FileType.Binary)
                {
					AppCheckResult checkResult = DataManager.CheckChangeFileTypeBinary(
						this._settingControl.SettingType, this._settingControl.SettingIndex);
					if (checkResult.IsError)
                    {
						this.rdoLoggingFileTypeBinary.Checked = true;
						this.rdoLoggingFileTypeBinary.Select();
						checkResult.ShowMessageBox(CLASS_CODE, 0);
						return;
					}
					LoggingControl control = (LoggingControl) this._settingControl;
					if (this._settingControl.ListTabs.Contains(control.TabPageLoggingBinary))
                    {
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.ChangeFileTypeBinaryInitConfirmMessage);
						if (ctrlError.ShowMessageBox() != DialogResult.OK)
                        {
							this.rdoLoggingFileTypeBinary.Checked = true;
							this.rdoLoggingFileTypeBinary.Select();
							return;
						}
					}

					DataManager dataMgr = DataManager.GetInstance();
					int settingIndex = this._settingControl.SettingIndex;
					dataMgr.SettingData.LoggingSettingDataArray[settingIndex].LoggingBinaryData = new LoggingBinaryData();

					this._settingControl.ListTabs.Remove(control.TabPageLoggingBinary);
					// The backup flips to the type that is now checked, so the reverse branch is
					// armed for the next change.
					this.fileTypeBk = FileType.Csv;
				}
			}

			// Type events fire only for the button that became checked, but file events fire for
			// either file button on any change, so a switch that raises CheckedChanged on both
			// buttons sends LoggingFileTypeChanged twice.
			if ((sender == this.rdoLoggingTypeAlways && this.rdoLoggingTypeAlways.Checked) ||
				(sender == this.rdoLoggingTypeTrigger && this.rdoLoggingTypeTrigger.Checked) ||
				(sender == this.rdoLoggingFileTypeCsv) || (sender == this.rdoLoggingFileTypeBinary))
			{
				this.DataChangedLoggingType(sender);
			}

			// 画面の再描画
			this.RedrawControls(sender);

			// Each handled change marks the page as changed; EnterPage clears the flag again after
			// filling the buttons.
			this._isChanged = true;
		}

        // 画面の再描画
        private void RedrawControls(object sender)
		{
			// Only the first draw from EnterPage (sender null) can disable CSV, when the parent is
			// a LoggingControl with IsReportLayoutRef. Nothing here enables it again, and while it
			// is disabled the CSV reset branch in DataChanged is skipped.
			if ((sender == null) && (this._settingControl is LoggingControl &&
				((LoggingControl) this._settingControl).IsReportLayoutRef))
            {
				this.rdoLoggingFileTypeCsv.Enabled = false;
			}
		}

		// LoggingType変更イベント処理
		private void DataChangedLoggingType(object sender)
		{
			// The snapshot is built from the current buttons only to pass to listeners; it is not
			// stored, which LeavePage does.
			LoggingTypeData loggingTypeData = new LoggingTypeData();
			if (this.rdoLoggingTypeAlways.BoolValue)
            {
				loggingTypeData.LoggingType = LoggingType.Always;
			}
			if (this.rdoLoggingTypeTrigger.BoolValue)
            {
				loggingTypeData.LoggingType = LoggingType.Trigger;
			}
			loggingTypeData.FileTypeData.BCsv = this.rdoLoggingFileTypeCsv.BoolValue;
			loggingTypeData.FileTypeData.BBinary = this.rdoLoggingFileTypeBinary.BoolValue;

			// The sender decides which event is raised: type buttons raise LoggingTypeChanged,
			// file buttons raise LoggingFileTypeChanged, and both pass the same snapshot.
			if ((sender == this.rdoLoggingTypeAlways) || (sender == this.rdoLoggingTypeTrigger))
            {
				if (this.LoggingTypeChanged != null)
                {
					this.LoggingTypeChanged.Invoke(loggingTypeData.LoggingType, loggingTypeData.FileTypeData);
				}
			}
			if ((sender == this.rdoLoggingFileTypeCsv) || (sender == this.rdoLoggingFileTypeBinary))
            {
				if (this.LoggingFileTypeChanged != null)
                {
					this.LoggingFileTypeChanged.Invoke(loggingTypeData.LoggingType, loggingTypeData.FileTypeData);
				}
			}
		}
	}
}
