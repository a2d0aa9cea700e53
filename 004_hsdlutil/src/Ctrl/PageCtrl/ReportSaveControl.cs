/*
 * Moves one report setting's save options (base file name, file count limit, overflow behaviour)
 * between this page's controls and the shared DataManager settings. EnterPage starts a change with
 * StartChange, loads the ReportSaveData at the current SettingIndex into the controls and clears
 * the change flag. LeavePage can check required fields, then writes a new ReportSaveData back into
 * the array, runs the consistency checks, optimizes device data and commits. DataChanged sets the
 * change flag, and refreshes the read-only format, example, FTP and mail boxes when the file name
 * changes. The two buttons open modal forms on the same settings entry and refresh on OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	public partial class ReportSaveControl : PageControl
	{
		/// <summary>
		/// Passed with detail code 0 to every error and message box this page raises.
		/// </summary>
		private const ushort CLASS_CODE = 1283;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReportSaveControl()
		{
			this.InitializeComponent();

			this.txtMail.ItemName = Resources.ReportSaveControlTxtMailItemName;
			this.txtFtp.ItemName = Resources.ReportSaveControlTxtFtpItemName;
			this.txtFileCount.ItemName = Resources.ReportSaveControlTxtFileCountItemName;
			this.txtSaveFileNameExample.ItemName = Resources.ReportSaveControlTxtSaveFileExampleItemName;
			this.txtFileName.ItemName = Resources.ReportSaveControlTxtFileNameItemName;

			// Sets the length limit for the file name box; the designer code does not set one.
			this.txtFileName.MaxLength = 32;
		}

		/// <summary>
		/// ページ表示時の初期化処理を行います。
		/// 画面の初期化を行います。
		/// </summary>
		public override void EnterPage()
		{
			base.EnterPage();

			DataManager mng = DataManager.GetInstance();
			// Opens the change that LeavePage later finishes with Commit.
			mng.StartChange();

			int index = this._settingControl.SettingIndex;
			ReportSaveData data = mng.SettingData.ReportSettingDataArray[index].ReportSaveData;

			this.txtFileName.StringValue = data.StrFileName;
			this.txtFileCount.IntValue = data.IFileCount;
			// Both radio values come from the one enum value, so a value that is neither Overwrite
			// nor Stop leaves both unchecked.
			this.rdoFileExcessTypeOverwrite.BoolValue = (data.FileExcessType == FileExcessType.Overwrite);
			this.rdoFileExcessTypeStop.BoolValue = (data.FileExcessType == FileExcessType.Stop);

			// A null sender means a full refresh. The flag is cleared after loading so the page
			// starts out unchanged.
			this.RedrawControls(null);
			this._isChanged = false;
		}

		/// <summary>
		/// ページ非表示時に行う処理です。
		/// </summary>
		/// <param name="isCanceled">ページ切り替えをキャンセルするかどうか。</param>
		/// <param name="isRequiredCheck">必須項目チェックを行うかどうか。</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// With isRequiredCheck false, the values are still written back and checked for
			// consistency.
			if (isRequiredCheck)
			{
				if (this.CheckRequired() == false)
				{
					isCanceled = true;
					return;
				}
			}

			DataManager mng = DataManager.GetInstance();

			ReportSaveData data = new ReportSaveData();
			// This page does not edit the file name format, so it is carried over from the stored
			// entry; a bare new ReportSaveData would lose it.
			data.SaveFileNameData = mng.SettingData.ReportSettingDataArray[this._settingControl.SettingIndex].ReportSaveData.SaveFileNameData;
			data.StrFileName = this.txtFileName.StringValue;
			data.IFileCount = this.txtFileCount.IntValue;
			// If neither radio is checked, FileExcessType keeps whatever default the new
			// ReportSaveData has.
			if (this.rdoFileExcessTypeOverwrite.BoolValue)
			{
				data.FileExcessType = FileExcessType.Overwrite;
			}
			if (this.rdoFileExcessTypeStop.BoolValue)
			{
				data.FileExcessType = FileExcessType.Stop;
			}

			int index = this._settingControl.SettingIndex;
			// Stored before CheckConsistency because the DataManager checks read the settings
			// array. If a check fails, the new data stays stored but Commit is skipped and the
			// page switch is cancelled.
			mng.SettingData.ReportSettingDataArray[index].ReportSaveData = data;

			// 整合性チェック
			if (this.CheckConsistency() == false)
			{
				isCanceled = true;
				return;
			}

			// Runs only after the consistency checks pass, and before Commit.
			DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

			try
			{
				// An AppException from Commit is shown to the user and keeps the page open.
				mng.Commit();
			}
			catch (AppException e)
			{
				e.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
			}
		}

		/// <summary>
		/// 必須項目のチェックを行います。
		/// </summary>
		/// <returns>エラーがあった場合は false。</returns>
		private bool CheckRequired()
		{
			List<AppError> errorList = new List<AppError>();

			// Only enabled boxes are checked, and the raw Text is tested, not StringValue.
			if (this.txtFileName.Enabled && string.IsNullOrEmpty(this.txtFileName.Text))
			{
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileName.ItemName));
			}

			if (this.txtFileCount.Enabled && string.IsNullOrEmpty(this.txtFileCount.Text))
			{
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtFileCount.ItemName));
			}

			AppCheckResult cr = new AppCheckResult(errorList);
			if (cr.IsError)
			{
				cr.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 整合性チェックを行います。
		/// </summary>
		/// <returns>エラーがあった場合は false。</returns>
		private bool CheckConsistency()
		{
			AppCheckResult cr;
			List<AppError> errorList = new List<AppError>();
			DataManager mng = DataManager.GetInstance();

			SettingType settingType = this._settingControl.SettingType;
			int settingIndex = this._settingControl.SettingIndex;

			// 保存ファイル名重複チェック
			cr = DataManager.CheckSaveDataFileNameDuplicate(settingType);
			if (cr.IsError)
			{
				errorList.AddRange(cr.ErrorList);
			}

			ReportIntervalData reportIntervalData = mng.SettingData.ReportSettingDataArray[settingIndex].ReportIntervalData;
			// For high-speed collection, three known error types are replaced by this page's own
			// Information messages, and other errors are kept as they are. For example, two CPU
			// access errors give two identical messages.
			if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed)
			{
				// 高速サンプリング指定チェック
				cr = DataManager.CheckIntervalTypeHighSpeed(settingType, settingIndex);
				if (cr.IsError)
				{
					foreach (AppError error in cr.ErrorList)
					{
						if (error is IntervalTypeHighSpeedCheckAccessCpuError)
						{
							errorList.Add(new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckAccessCpuReportTriggerErrorMessage));
						}
						else if (error is IntervalTypeHighSpeedCheckDeviceError)
						{
							errorList.Add(new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
						}
						else if (error is IntervalTypeHighSpeedCheckMaxPointsError)
						{
							errorList.Add(new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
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
				// 取込可能データ点数チェック(帳票作成：1サンプリングの最大点数以下であること)
				cr = DataManager.CheckDeviceDataPoints(settingType, settingIndex);
				if (cr.IsError)
				{
					errorList.AddRange(cr.ErrorList);
				}
			}

			// Errors from all the checks are collected and shown together in one message box.
			cr = new AppCheckResult(errorList);
			if (cr.IsError)
			{
				cr.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// データ変更時の処理を行います。
		/// 画面のデータを変更されたデータで再描画したり、変更フラグを立てます。
		/// </summary>
		/// <param name="sender">イベントのオブジェクト。</param>
		/// <param name="e">イベントのパラメータ。</param>
		private void DataChanged(object sender, EventArgs e)
		{
			this.RedrawControls(sender);
			this._isChanged = true;
		}

		/// <summary>
		/// 画面の再描画を行います。
		/// </summary>
		/// <param name="sender">ラベルを再描画する際に指定するイベントのオブジェクト。</param>
		private void RedrawControls(object sender)
		{
			// Recursing with txtFileName reaches the redraw branch below. Senders such as
			// txtFileCount or the radios fall through without any redraw.
			if (sender == null)
			{
				this.RedrawControls(this.txtFileName);
			}

			if (sender == this.txtFileName)
			{
				this.RedrawLabels(sender);
			}
		}

		/// <summary>
		/// ラベルの再描画を行います。
		/// </summary>
		/// <param name="sender">ラベルを再描画する際に指定するイベントのオブジェクト。</param>
		private void RedrawLabels(object sender)
		{
			// Built from the unsaved text in the file name box, not from the stored file name.
			this.txtSaveFileNameFormat.Text = DataManager.GetSaveFileNameFormatText(this._settingControl.SettingType, this._settingControl.SettingIndex, this.txtFileName.StringValue);
			this.txtSaveFileNameExample.Text = DataManager.GetSaveFileNameExampleText(this._settingControl.SettingType, this._settingControl.SettingIndex, this.txtFileName.StringValue);

			DataManager mng = DataManager.GetInstance();

			int index = this._settingControl.SettingIndex;
			// The FTP and mail summaries come from ReportTransferData, which the transfer form
			// edits.
			ReportTransferData data = mng.SettingData.ReportSettingDataArray[index].ReportTransferData;

			this.txtFtp.Text = data.StrFtpSummary;
			this.txtMail.Text = data.StrMailSummary;
		}

		/// <summary>
		/// 「転送先設定」ボタンのClickイベントを処理します。
		/// 帳票の詳細度に対応した"転送先設定画面"を表示します。
		/// </summary>
		/// <param name="sender">イベントのオブジェクト。</param>
		/// <param name="e">イベントのパラメータ。</param>
		private void btnTransfer_Click(object sender, EventArgs e)
		{
			DataManager mng = DataManager.GetInstance();

			ReportSaveData data = mng.SettingData.ReportSettingDataArray[this._settingControl.SettingIndex].ReportSaveData;
			// Writes the current name straight into the stored settings so TransferForm can use
			// it, even if this page later fails its checks.
			data.StrFileName = this.txtFileName.StringValue;

			using (TransferForm frm = new TransferForm())
			{
				frm.SettingType = this._settingControl.SettingType;
				frm.SettingIndex = this._settingControl.SettingIndex;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					this._isChanged = true;
					this.RedrawLabels(sender);
				}
			}
		}

		/// <summary>
		/// 「保存ファイル名設定」ボタンのClickイベント処理を行います。
		/// "保存ファイル名設定画面"を表示します。
		/// </summary>
		/// <param name="sender">イベントのオブジェクト。</param>
		/// <param name="e">イベントのパラメータ。</param>
		private void btnSaveFileNameEdit_Click(object sender, EventArgs e)
		{
			using (SaveFileNameForm frm = new SaveFileNameForm())
			{
				frm.SettingType = this._settingControl.SettingType;
				frm.SettingIndex = this._settingControl.SettingIndex;
				// SaveFileNameForm gets the unsaved name through a property instead of from the
				// stored settings.
				frm.FileName = this.txtFileName.StringValue;
				if (frm.ShowDialog() == DialogResult.OK)
				{
					this._isChanged = true;
					this.RedrawLabels(sender);
				}
			}
		}
	}
}
