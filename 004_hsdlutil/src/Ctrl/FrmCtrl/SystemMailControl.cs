/*
 * Edits the system mail settings and runs a mail send test from them. EnterForm loads the shared
 * MailData held by the DataManager singleton into the text boxes, radio buttons and check box, and
 * fills a grid whose data rows each mirror one slot of MailDetailDataArray. Grid edits, pastes,
 * clears, moves and deletes write straight into that shared array. Edits in the other controls
 * stay on screen until LeaveForm checks them, builds a new MailData from them and commits. The
 * test button passes a snapshot to a BackgroundWorker and waits behind a modal WaitForm until the
 * completion handler stores the result and closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.HsDataLoggerUnit;
using GalleRex.QD81DL96.HSDLUtil.ComLib;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtilBase;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl
{
	#region クラス

	public partial class SystemMailControl : FormControl
	{
		#region private メンバ

		/// <summary>
		/// Class code passed with every error, check result and message box raised by this control.
		/// </summary>
		private const ushort CLASS_CODE = 1031;
		/// <summary>
		/// True while RedrawGrid or DeleteRowData write cells themselves, so
		/// grdMailSetting_CellChanged returns at once instead of treating those SetValue calls as
		/// user edits and writing them back into the array.
		/// </summary>
		private bool isGridLocked;
		/// <summary>
		/// Created once in EnterForm and reused by every test run: btnTest_Click shows it modally,
		/// ValidateWorker_RunWorkerCompleted closes it, and LeaveForm disposes it after a
		/// successful commit.
		/// </summary>
		private WaitForm waitForm;
		/// <summary>
		/// Grid column of the first missing grid value found by CheckRequired or
		/// CheckRequiredSelectLine; used with iFirstErrorRow to move the grid cursor before the
		/// error box is shown.
		/// </summary>
		private int iFirstErrorCol;
		private int iFirstErrorRow;
		/// <summary>
		/// Stays false until EnterForm has finished loading, so setting chkResend during loading
		/// does not pop up the resend notice in DataChanged.
		/// </summary>
		private bool isLoaded;
		/// <summary>
		/// Written on the UI thread by ValidateWorker_RunWorkerCompleted just before it closes
		/// waitForm, and read by btnTest_Click once its ShowDialog call returns.
		/// </summary>
		private ValidateWorkerResult validateWorkerResult;

		#endregion

		#region public メンバ

		/// <summary>
		/// The item names set here are the names that DataRequiredError and the grid error messages
		/// show, so they must be set before any check runs.
		/// </summary>
		public SystemMailControl()
		{
			InitializeComponent();

			// 項目名の設定
			grdMailSetting.ItemName = Properties.Resources.SystemMailControlGrdMailSettingItemName;
			txtSmtpPortOther.ItemName = Properties.Resources.SystemMailControlTxtSmtpPortOtherItemName;
			txtMailAddress.ItemName = Properties.Resources.SystemMailControlTxtMailAddressItemName;
			txtSmtpServerName.ItemName = Properties.Resources.SystemMailControlTxtSmtpServerNameItemName;
			txtResendBuffer.ItemName = Properties.Resources.SystemMailControlTxtResendBufferItemName;

			// 最大文字数設定
			{
				// メールアドレス
				txtSmtpServerName.MaxLength = 64;
				txtMailAddress.MaxLength = 64;

				// メール設定グリッド
				CustomTextBox groupNameTextbox = new CustomTextBox();
				// Grid column 1 holds the group name and column 2 the mail address; PasteSetting
				// builds its own editors with the same limits of 32 and 128, so a change to a
				// limit must be made in both places.
				groupNameTextbox.MaxLength = 32;
				this.grdMailSetting.Cols[1].Editor = groupNameTextbox;
				CustomTextBox mailAddressTextbox = new CustomGroupMailAddressTextBox();
				mailAddressTextbox.MaxLength = 128;
				this.grdMailSetting.Cols[2].Editor = mailAddressTextbox;
			}
		}

		#endregion

		#region override メンバ

		public override void EnterForm()
		{
			base.EnterForm();

			DataManager dataManager = DataManager.GetInstance();
			// Paired with dataManager.Commit in LeaveForm, which is reached only when every check
			// there passes.
			dataManager.StartChange();

			// メール設定初期化
			MailData mailData = dataManager.SettingData.SystemSettingData.MailData;
			txtSmtpServerName.StringValue = mailData.StrSmtpServerName;
			// Each radio button is set from its own equality test on ISmtpPortType, so at most one
			// of the three gets true.
			rdoSmtpPortTypeNormal.BoolValue =
				mailData.ISmtpPortType == SmtpPortType.Normal;
			rdoSmtpPortTypeSubmission.BoolValue =
				mailData.ISmtpPortType == SmtpPortType.Submission;
			rdoSmtpPortTypeOther.BoolValue =
				mailData.ISmtpPortType == SmtpPortType.Other;
			// The stored "other" port is loaded even when another port type is chosen;
			// RedrawControls then disables the box, so CheckRequired skips it.
			txtSmtpPortOther.IntValue = mailData.ISmtpPortOther;
			txtMailAddress.StringValue = mailData.StrMailAddress;
			chkResend.BoolValue = mailData.BResend;
			txtResendBuffer.IntValue = mailData.IResendBuffer;

			// メール詳細設定グリッド初期化
			RedrawGrid();

			// A null sender takes the first-run path of RedrawControls: it sets the enabled state
			// of the port box and resend buffer from the loaded values and fills both read-only
			// labels. The loads above also fire DataChanged, which sets _isChanged, so the flag is
			// cleared right after this call.
			RedrawControls(null);

			// 変更確認
			_isChanged = false;

			waitForm = new WaitForm();
			// Set last so that only user edits made after loading show the resend notice.
			isLoaded = true;
		}

		/// <summary>
		/// Builds a fresh MailData from the screen. Fields this screen has no control for
		/// (authentication, user name, password, POP server and ports, and the detail array) are
		/// taken from the MailData currently stored in DataManager, so LeaveForm and the mail test
		/// keep whatever those fields hold.
		/// </summary>
		private MailData getMailDataFromScreen()
		{
			MailData mailData = new MailData();
			mailData.StrSmtpServerName = txtSmtpServerName.StringValue;
			// If no radio button is checked, ISmtpPortType keeps the value a new MailData starts
			// with.
			if (rdoSmtpPortTypeNormal.BoolValue) { mailData.ISmtpPortType = SmtpPortType.Normal; }
			if (rdoSmtpPortTypeSubmission.BoolValue) { mailData.ISmtpPortType = SmtpPortType.Submission; }
			if (rdoSmtpPortTypeOther.BoolValue) { mailData.ISmtpPortType = SmtpPortType.Other; }
			mailData.ISmtpPortOther = txtSmtpPortOther.IntValue;
			mailData.StrMailAddress = txtMailAddress.StringValue;
			mailData.BResend = chkResend.BoolValue;
			mailData.IResendBuffer = txtResendBuffer.IntValue;

			mailData.BAuthentication = DataManager.GetInstance().SettingData.SystemSettingData.MailData.BAuthentication;
			mailData.AuthenticationType = DataManager.GetInstance().SettingData.SystemSettingData.MailData.AuthenticationType;
			mailData.StrUserName = DataManager.GetInstance().SettingData.SystemSettingData.MailData.StrUserName;
			mailData.StrPassword = DataManager.GetInstance().SettingData.SystemSettingData.MailData.StrPassword;
			mailData.StrPopServerName = DataManager.GetInstance().SettingData.SystemSettingData.MailData.StrPopServerName;
			mailData.IPopPortType = DataManager.GetInstance().SettingData.SystemSettingData.MailData.IPopPortType;
			mailData.IPopPortOther = DataManager.GetInstance().SettingData.SystemSettingData.MailData.IPopPortOther;

			// The detail array is assigned from the stored MailData's property rather than built
			// from the grid, because grid edits are written into that stored array as they happen.
			mailData.MailDetailDataArray = DataManager.GetInstance().SettingData.SystemSettingData.MailData.MailDetailDataArray;
			return mailData;
		}

		/// <summary>
		/// Order matters: required fields are checked on the screen first, then the screen values
		/// are stored, then CheckConsistency reads them back from DataManager, then Commit runs.
		/// Any failure sets isCanceled and returns, so the user stays on this screen.
		/// </summary>
		public override void LeaveForm(ref bool isCanceled)
		{
			base.LeaveForm(ref isCanceled);
			if (!CheckRequired()) {
				isCanceled = true;
				return;
			}

			DataManager dataManager = DataManager.GetInstance();

			// メール設定格納
			MailData mailData = new MailData();
			mailData = getMailDataFromScreen();
			// Stored before CheckConsistency because that check reads MailData from DataManager,
			// not from the controls; if it then cancels, the screen values are already in
			// DataManager.
			dataManager.SettingData.SystemSettingData.MailData = mailData;

			if (!CheckConsistency()) {
				isCanceled = true;
				return;
			}
			try {
				// An AppException from Commit is shown as a message box and cancels leaving, so
				// waitForm is not disposed on that path.
				dataManager.Commit();
			} catch (AppException exception) {
				// validateExceptionを表示
				exception.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
				return;
			}
			waitForm.Dispose();
		}

		/// <summary>必須項目入力チェック</summary>
		private bool CheckRequired()
		{
			// Errors are collected and shown together in one box rather than stopping at the
			// first.
			List<AppError> errorList = new List<AppError>();

			// メール設定
			if (
				!string.IsNullOrEmpty(txtSmtpServerName.Text) ||
				!string.IsNullOrEmpty(txtMailAddress.Text)
			) {
				// Server name and sender address are required only as a pair: when both are empty
				// the block is skipped and nothing is reported, but once either has text the other
				// becomes required.
				if (txtSmtpServerName.Enabled && string.IsNullOrEmpty(txtSmtpServerName.Text)) {
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpServerName.ItemName));
				}
				if (txtMailAddress.Enabled && string.IsNullOrEmpty(txtMailAddress.Text)) {
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtMailAddress.ItemName));
				}
			}

			// メール詳細設定
			if (txtSmtpPortOther.Enabled && string.IsNullOrEmpty(txtSmtpPortOther.Text)) {
				// The "other" port box is checked only while it is enabled, which RedrawControls
				// ties to the "other" radio button.
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpPortOther.ItemName));
			}
			if (grdMailSetting.Enabled) {
				DataManager dataManager = DataManager.GetInstance();
				MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
				bool isFirstError = true;
				// Grid values are checked against the occupied slots of the stored array; empty
				// slots need nothing.
				for (int i = 0; i < mailDetailDataArray.Length; i++) {
					// Array index i maps to grid row i + Rows.Fixed; the same offset is used
					// everywhere in this control to move between the two.
					int gridRow = i + grdMailSetting.Rows.Fixed;
					if (mailDetailDataArray[i] != null) {
						// Reads the cell text rather than the stored object, so a value just typed
						// into the grid is what gets checked.
						if (string.IsNullOrEmpty((string)grdMailSetting[gridRow, 1])) {
							// グループ名
							string itemName =
								string.Format("{0}[{1:d2}:{2}]",
								              grdMailSetting.ItemName,
								              i + 1,
								              Properties.Resources.MailSettingGridColGroupNameText);
							// The item name formatted above uses two digits and a one-based
							// number: for i = 2 it reads as the grid item name followed by "[03:"
							// and the column title.
							string message = string.Format(
								Properties.Resources.DataRequiredErrorMailSettingGridGroupNameFormat,
								itemName);
							CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
							errorList.Add(ctrlError);

							// Only the first missing cell is remembered, so the cursor lands on
							// the earliest error in row order, group name before address within a
							// row.
							if (isFirstError) {
								iFirstErrorCol = 1;
								iFirstErrorRow = gridRow;
								isFirstError = false;
							}
						}
						if (string.IsNullOrEmpty((string)grdMailSetting[gridRow, 2])) {
							// メールアドレス
							string itemName =
								string.Format("{0}[{1:d2}:{2}]",
								              grdMailSetting.ItemName,
								              i + 1,
								              Properties.Resources.MailSettingGridColMailAddressText);
							string message = string.Format(
								Properties.Resources.DataRequiredErrorMailSettingGridMailAddressFormat,
								itemName);
							CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
							errorList.Add(ctrlError);
							if (isFirstError) {
								iFirstErrorCol = 2;
								iFirstErrorRow = gridRow;
								isFirstError = false;
							}
						}
					}
				}
			}

			// エラーチェック
			AppCheckResult checkResult = new AppCheckResult(errorList);
			if (checkResult.IsError) {
				// The grid is focused and its cursor moved to the first error cell before the
				// message box appears.
				this.grdMailSetting.Focus();
				this.grdMailSetting.Col = iFirstErrorCol;
				this.grdMailSetting.Row = iFirstErrorRow;
				// エラー表示
				checkResult.ShowMessageBox(CLASS_CODE, 0);

				return false;
			}

			return true;
		}

		/// <summary>
		/// 設定の整合チェックを行う。
		/// </summary>
		private bool CheckConsistency()
		{
			AppCheckResult checkResult;
			List<AppError> errorList = new List<AppError>();
			DataManager dataManager = DataManager.GetInstance();

			// メール設定グループ名重複チェック
			checkResult = DataManager.CheckMailGroupNameDuplicate();
			if (checkResult.IsError) {
				errorList.AddRange(checkResult.ErrorList);
			}
			checkResult = new AppCheckResult(errorList);
			if (checkResult.IsError) {
				// エラー表示
				checkResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			// SMTPサーバ名＝未設定＆メールアドレス＝未設定とメール詳細設定の相関チェック
			MailData mailData = dataManager.SettingData.SystemSettingData.MailData;
			// When both server name and address are empty, every detail slot is treated as one to
			// delete: indices 0 to 15 are passed to CheckDeleteMailDetailDataIndex, and if any of
			// them may not be deleted a single message asking for the server and address is shown
			// and leaving is cancelled.
			if (
				string.IsNullOrEmpty(mailData.StrSmtpServerName) &&
				string.IsNullOrEmpty(mailData.StrMailAddress)
			) {
				List<int> deleteMailDetailDataIndexList = new List<int>();
				for (int i = 0; i < 16; i++) {
					deleteMailDetailDataIndexList.Add(i);
				}
				checkResult = DataManager.CheckDeleteMailDetailDataIndex(deleteMailDetailDataIndexList);
				if (checkResult.IsError) {
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
						Properties.Resources.SystemMailSmtpMailAddressRequiredErrorMessage);
					ctrlError.ShowMessageBox();
					return false;
				}
			}

			return true;
		}

		#endregion

		#region メール設定用メソッド

		private void grdMailSetting_SelChange(object sender, EventArgs e)
		{
			RedrawButtons();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DeleteRowData();
		}

		private void btnUp_Click(object sender, EventArgs e)
		{
			// SelectedRows holds grid row numbers. They are handled from first to last so a
			// selected block moves up one slot at a time: with one fixed row and grid rows 3 and 4
			// selected, index 2 swaps with 1, then index 3 swaps with 2, and the block ends at
			// indices 1 and 2.
			List<int> rowSelect = this.grdMailSetting.SelectedRows;
			for (int i = 0; i < rowSelect.Count; i++) {
				// RedrawButtons enables Up only when every selected index is at least 1, so row -
				// 1 stays within the array.
				int row = rowSelect[i] - this.grdMailSetting.Rows.Fixed;
				DataManager dataManager = DataManager.GetInstance();
				MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
				AppUtil.Swap<MailDetailData>(ref mailDetailDataArray[row], ref mailDetailDataArray[row-1]);

				Dictionary<int, int> editIndexDictionary = new Dictionary<int, int>()
				{
					{row, row - 1},
					{row - 1, row}
				};
				// The old-to-new mapping for both swapped slots goes to
				// DataManager.ReplaceMailDetailDataIndex, keyed by index.
				DataManager.ReplaceMailDetailDataIndex(editIndexDictionary);
				// The selection entry follows its data so the same entries stay selected after
				// redrawing.
				rowSelect[i] = rowSelect[i] - 1;
			}

			// コピー済み情報を削除
			AppManager.GetInstance().CopyDataInfo = null;
			// ツールバー再描画
			AppManager.GetInstance().RedrawToolBar();

			// Copy info was cleared and the toolbar redrawn above; RedrawGrid then rewrites every
			// cell under isGridLocked, so the grid changes do not come back through
			// grdMailSetting_CellChanged.
			RedrawGrid();
			_isChanged = true;
			// The shifted selection is applied after RedrawGrid and the buttons are redrawn for
			// it, so Up turns off once the block reaches index 0.
			this.grdMailSetting.SelectedRows = rowSelect;
			RedrawButtons();
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			List<int> rowSelect = this.grdMailSetting.SelectedRows;
			// Walks the selection from last to first so the lowest entry moves down first and an
			// adjacent selected entry is not swapped back over it.
			for (int i = rowSelect.Count - 1; i >= 0; i--) {
				// RedrawButtons enables Down only when every selected index is at most Length - 2,
				// so row + 1 stays within the array.
				int row = rowSelect[i] - this.grdMailSetting.Rows.Fixed;
				DataManager dataManager = DataManager.GetInstance();
				MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
				AppUtil.Swap<MailDetailData>(ref mailDetailDataArray[row], ref mailDetailDataArray[row+1]);

				Dictionary<int, int> editIndexDictionary = new Dictionary<int, int>()
				{
					{row, row + 1},
					{row + 1, row}
				};
				DataManager.ReplaceMailDetailDataIndex(editIndexDictionary);
				rowSelect[i] = rowSelect[i] + 1;
			}

			// コピー済み情報を削除
			AppManager.GetInstance().CopyDataInfo = null;
			// ツールバー再描画
			AppManager.GetInstance().RedrawToolBar();

			RedrawGrid();
			_isChanged = true;
			this.grdMailSetting.SelectedRows = rowSelect;
			RedrawButtons();
		}

		/// <summary>
		/// Rewrites all three columns of every data row from the array: column 0 always gets the
		/// one-based slot number from the resource format, and columns 1 and 2 get the group name
		/// and address, or empty strings for an empty slot.
		/// </summary>
		private void RedrawGrid()
		{
			// Locks out grdMailSetting_CellChanged while SetValue writes cells.
			isGridLocked = true;

			DataManager dataManager = DataManager.GetInstance();
			MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
			for (int i = 0; i < mailDetailDataArray.Length; i++) {
				int rowGrid = i + this.grdMailSetting.Rows.Fixed;
				if (null == mailDetailDataArray[i]) {
					// No配置済みでない場合
					string colText00 = string.Format(Properties.Resources.MailDetailDataNoFormat, (i + 1));
					this.grdMailSetting.SetValue(rowGrid, 0, colText00);
					this.grdMailSetting.SetValue(rowGrid, 1, "");
					this.grdMailSetting.SetValue(rowGrid, 2, "");

				} else {
					// No配置済みの場合
					string colText00 = string.Format(Properties.Resources.MailDetailDataNoFormat, (i + 1));
					this.grdMailSetting.SetValue(rowGrid, 0, colText00);
					this.grdMailSetting.SetValue(rowGrid, 1, mailDetailDataArray[i].StrGroupName);
					this.grdMailSetting.SetValue(rowGrid, 2, mailDetailDataArray[i].StrMailAddress);
				}
			}

			// ボタン再描画
			RedrawButtons();

			isGridLocked = false;
		}

		/// <summary>
		/// Enables the buttons from the current selection against the array bounds. Delete, Up and
		/// Down start enabled for any non-empty selection and are switched off by any selected row
		/// outside their range; Test needs exactly one row whose top index is inside the array.
		/// With 16 slots, selecting index 0 turns off Up and selecting index 15 turns off Down.
		/// </summary>
		private void RedrawButtons()
		{
			DataManager dataManager = DataManager.GetInstance();
			MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
			// Index of the topmost selected row; only the Test button uses it, before the loop
			// reuses the variable.
			int row = grdMailSetting.SelectedTopRow - grdMailSetting.Rows.Fixed;
			List<int> rowSelect = grdMailSetting.SelectedRows;
			this.btnDelete.Enabled = (0 < rowSelect.Count);
			this.btnTest.Enabled = (1 == rowSelect.Count) && ((row >= 0) && (row < mailDetailDataArray.Length));
			this.btnUp.Enabled = (0 < rowSelect.Count);
			this.btnDown.Enabled = (0 < rowSelect.Count);

			for (int i = 0; i < rowSelect.Count; i++) {
				row = rowSelect[i] - this.grdMailSetting.Rows.Fixed;
				if (row < 0 || row >= mailDetailDataArray.Length) {
					this.btnDelete.Enabled = false;
				}

				// Up needs every index to be at least 1, because the entry above it takes its
				// place.
				if (row < 1 || row >= mailDetailDataArray.Length) {
					this.btnUp.Enabled = false;
				}

				// Down needs every index to be at most Length - 2, because the entry below it
				// takes its place.
				if (row < 0 || row >= mailDetailDataArray.Length - 1) {
					this.btnDown.Enabled = false;
				}
			}
		}

		private void grdMailSetting_LeaveCell(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Shared handler for every input control and for the grid's ChangeEdit event. The resend
		/// notice appears only for a user tick of chkResend after loading, not for unticking it.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			if (isLoaded && (sender == this.chkResend) && (chkResend.Checked)) {
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
				                                    Properties.Resources.MailResendCheckedMessage);
				ctrlError.ShowMessageBox();
			}
			// Every change goes through RedrawControls and marks the screen as changed.
			RedrawControls(sender);
			_isChanged = true;
		}

		/// <summary>
		/// Updates the controls that depend on the sender. A null sender means first display: it
		/// runs the "other" radio path and the resend path, then refreshes both labels. Only the
		/// "other" radio toggles the port box; choosing another port type unchecks it, which raises
		/// its own CheckedChanged and lands here.
		/// </summary>
		private void RedrawControls(object sender)
		{
			// 初回起動の場合
			if (null == sender) {
				RedrawControls(this.rdoSmtpPortTypeOther);
				RedrawControls(this.chkResend);
				RedrawLabels(null);
			}
			if (sender == this.rdoSmtpPortTypeOther) {
				if (this.rdoSmtpPortTypeOther.Checked) {
					this.txtSmtpPortOther.Enabled = true;
				} else {
					this.txtSmtpPortOther.Enabled = false;
				}
			}
			if (sender == this.chkResend) {
				if (this.chkResend.Checked) {
					this.txtResendBuffer.Enabled = true;
				} else {
					this.txtResendBuffer.Enabled = false;
				}
				// Enabling or disabling the buffer also recalculates the capacity text, through
				// the txtResendBuffer path below.
				RedrawControls(this.txtResendBuffer);
			}
			if (sender == this.txtResendBuffer) {
				// Both an edit of the buffer value and a change of chkResend end here, so the
				// capacity text always follows the current buffer value and check state.
				RedrawLabels(this.txtResendCapacity);
			}
			// Sets the flag on every call, including the first-run call from EnterForm, which is
			// why EnterForm clears it again afterwards.
			_isChanged = true;
		}

		/// <summary>
		/// Checks only what the mail test needs for the top selected row. Unlike CheckRequired,
		/// server name and address are each required whenever enabled, and only the address column
		/// of the selected row is checked, not the group name.
		/// </summary>
		private bool CheckRequiredSelectLine()
		{
			List<AppError> errorList = new List<AppError>();

			// メール設定
			if (txtSmtpServerName.Enabled && string.IsNullOrEmpty(txtSmtpServerName.Text)) {
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpServerName.ItemName));
			}
			if (txtMailAddress.Enabled && string.IsNullOrEmpty(txtMailAddress.Text)) {
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtMailAddress.ItemName));
			}

			// SMTPポート
			if (txtSmtpPortOther.Enabled && string.IsNullOrEmpty(txtSmtpPortOther.Text)) {
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtSmtpPortOther.ItemName));
			}

			// メール詳細設定
			if (grdMailSetting.Enabled) {
				DataManager dataManager = DataManager.GetInstance();
				MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
				bool isFirstError = true;

				// メール詳細設定グリッド
				CellRange cellRange = this.grdMailSetting.Selection;
				// r1 is the top row of the current selection; btnTest_Click has already made sure
				// exactly one row is selected.
				int gridRow = cellRange.r1;
				// The array index is found by subtracting one from the grid row.
				int row = gridRow - 1;
				int rowConfig = row;
				int rowGrid = rowConfig + this.grdMailSetting.Rows.Fixed;

				// An empty slot stops the check at once with an information message, before any
				// text box errors are shown.
				if (null == mailDetailDataArray[rowConfig]) {
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
						Properties.Resources.MailDetailSettingCellSettingNoneMessage);
					ctrlError.ShowMessageBox();
					return false;
				}
				// チェック対象文字列
				if (string.IsNullOrEmpty((string)this.grdMailSetting[rowGrid, 2])) {
					// メールアドレス
					string itemName =
						string.Format("{0}[{1:d2}:{2}]",
						              grdMailSetting.ItemName,
						              rowConfig + 1,
						              Properties.Resources.MailSettingGridColMailAddressText);
					// The displayed number is rowConfig + 1, so index 0 is shown as 01.
					string message = string.Format(
						Properties.Resources.DataRequiredErrorMailSettingGridMailAddressFormat,
						itemName);
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, message);
					errorList.Add(ctrlError);
					if (isFirstError) {
						iFirstErrorCol = 2;
						iFirstErrorRow = rowGrid;
						isFirstError = false;
					}
				}
			}

			// エラーチェック
			AppCheckResult checkResult = new AppCheckResult(errorList);
			if (checkResult.IsError) {
				this.grdMailSetting.Focus();
				this.grdMailSetting.Col = iFirstErrorCol;
				this.grdMailSetting.Row = iFirstErrorRow;
				// エラー表示
				checkResult.ShowMessageBox(CLASS_CODE, 0);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Runs a mail send test for the single selected row. After the selection and input checks,
		/// a loop connects with the stored connection settings (or a dialog when those are off),
		/// runs ValidateWorker behind the modal wait form, then reports the result. Every path
		/// leaves the loop except a user-or-password error the user agrees to retry.
		/// </summary>
		private void btnTest_Click(object sender, EventArgs e)
		{
			// 行選択処理
			List<int> rowSelect = this.grdMailSetting.SelectedRows;
			this.grdMailSetting.SelectedRows = rowSelect;

			CellRange cellRange = this.grdMailSetting.Selection;

			// 未選択行が存在する場合、またはフィックス行を選択している場合の場合
			if (cellRange.r1 < 0) {
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
				                                    Properties.Resources.MailDetailSettingCellNoSelectMessage);
				ctrlError.ShowMessageBox();
				return;
			}
			// 複数行選択されている場合
			if (cellRange.r2 - cellRange.r1 != 0) {
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
				                                    Properties.Resources.MailDetailSettingCellMultiSelectMessage);
				ctrlError.ShowMessageBox();
				return;
			}
			// 選択範囲チェック
			if (cellRange.r1 < 0
			    &&
			    16 < cellRange.r2) {
				AssertInfo assertInfo = new AssertInfo("SystemMailControl", "btnTest_Click", "SelectCellCheck", "Selected cell error");
				DataManager.GetInstance().AddAssertInfo(assertInfo);
				return;	// 処理対象無し
			}

			int gridRow = cellRange.r1;
			// Array index of the selected row, found by subtracting one as CheckRequiredSelectLine
			// does; it is passed to the worker and shown as row + 1 in the result messages.
			int row = gridRow - 1;

			// 入力チェック
			if (!CheckRequiredSelectLine()) { return; }

			// 接続設定
			DataManager dataManager = DataManager.GetInstance();
			// True on the first pass, so the connection dialog opens only if connection settings
			// are not enabled; set to false before a retry so the dialog opens again for new
			// credentials.
			bool confirm = true;
			while (true) {
				if (!dataManager.AttachedData.ConnectSettingData.BEnabled || !confirm) {
					// Cancelling the connection dialog ends the test without running the worker.
					using (ConnectSettingForm connectSetting = new ConnectSettingForm()) {
						// 接続設定Form表示
						if (connectSetting.ShowDialog() != DialogResult.OK)
							break;	// 処理中止
					}
				}

				// 別スレッド処理
				ValidateWorkerInstraction workerInstraction = new ValidateWorkerInstraction();
				// Copies the connection settings and the current screen mail data into a value
				// passed to the worker, so unsaved edits on this screen are what get tested.
				ConnectSettingData connectSettingData = dataManager.AttachedData.ConnectSettingData;
				workerInstraction.unitConnectType = connectSettingData.UnitConnectType;
				workerInstraction.ipAdress = connectSettingData.IpAddress;
				workerInstraction.bCertify = connectSettingData.BCertify;
				workerInstraction.strUserName = connectSettingData.StrUserName;
				workerInstraction.strPassword = connectSettingData.StrPassword;
				workerInstraction.mailData = getMailDataFromScreen();
				workerInstraction.selectIndex = row;
				// The modal ShowDialog below keeps this method waiting while the worker runs;
				// RunWorkerCompleted stores validateWorkerResult and closes the dialog, so the
				// result read after it belongs to this run.
				ValidateWorker.RunWorkerAsync(workerInstraction);

				waitForm.lblStatus.Text = Properties.Resources.NowMailSendTestPleaseWaitMailSettingMessage;
				waitForm.ShowDialog(this);

				// Results are checked in a fixed order: connection error, EX_EVENT mode, model,
				// version, then the test outcome. Each failure shows one message and ends the
				// loop.
				if (validateWorkerResult.bError) {
					// エラー処理
					UnitManageClientException ex = validateWorkerResult.unitManageClientException;
					// Only INVALID_USER and INVALID_PASSWORD offer a retry; answering Yes clears
					// confirm so the connection dialog opens on the next pass.
					if (ex.ErrorCode == UnitManageClientError.INVALID_USER
					    || ex.ErrorCode == UnitManageClientError.INVALID_PASSWORD) {
						// 入力ミスの可能性のあるエラーの場合
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
						                                    string.Format("{0}\r\n{1}\r\n{2}",
						                                                  Properties.Resources.UmceInvalidUserMessage,
						                                                  Properties.Resources.FailToSendMailMessage,
						                                                  Properties.Resources.DoYouOpenConnectSettingFormAgainMessage));
						DialogResult dialogResult = ctrlError.ShowMessageBox(this, MessageBoxButtons.YesNo);
						if (dialogResult == DialogResult.Yes) {
							confirm = false;
							continue; // 再度、接続確認から繰り返し
						}
						break;
					}

					// 接続確認から繰り返し以外の場合、続行処理中止
					// 一般的なエラーメッセージ表示
					CtrlError errorMessageForm = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
					                                           string.Format("{0}\r\n{1}",
					                                                         UmceErrorCode2ErrorMessage(ex.ErrorCode),
					                                                         Properties.Resources.FailToSendMailMessage));
					// Every other error code is turned into text by UmceErrorCode2ErrorMessage and
					// shown with the send failure line.
					errorMessageForm.ShowMessageBox();
					break;
				}
				// 実行モードのチェック
				if (validateWorkerResult.bExEventMode) {
					int displayRow = row + 1;
					string msg = string.Format(
						Properties.Resources.MailSettingValidateExEventModeErrorMessage,
						displayRow
					);
					CtrlError errorMessageForm = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, msg);
					errorMessageForm.ShowMessageBox();
					break;
				}
				// 機種チェックエラーの場合
				if (validateWorkerResult.bModelNameCheckError) {
					CtrlError errorMessageForm = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0,
						Properties.Resources.OnlineSupportModelErrorMessage);
					errorMessageForm.ShowMessageBox();
					break;
				}
				// バージョンエラーの場合
				if (validateWorkerResult.bVersionCheckError) {
					CtrlError errorMessageForm = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
					                                           Properties.Resources.UnitSupportVersionErrorMessage);
					errorMessageForm.ShowMessageBox();
					break;
				}
				// 認証無効化メッセージ
				if (dataManager.AttachedData.ConnectSettingData.BCertify && validateWorkerResult.bUnnecessaryAuthentication) {
					// The worker found that the unit answered without credentials while
					// certification was on, so the stored connection settings are switched to no
					// certification and their user name and password are cleared.
					CtrlError ctrlError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Properties.Resources.UnnecessaryAuthenticationMessage);
					ctrlError.ShowMessageBox();
					dataManager.AttachedData.ConnectSettingData.BCertify = false;
					dataManager.AttachedData.ConnectSettingData.StrUserName = null;
					dataManager.AttachedData.ConnectSettingData.StrPassword = null;
				}
				// ステータスバー更新
				AppManager.GetInstance().RedrawStatusBar();

				int displayRowNo = row + 1;
				string message;
				// A return code of 0 shows the success message and any other code the failure
				// message, both with the one-based row number.
				if (validateWorkerResult.retCode == 0) {
					message = string.Format(
						Properties.Resources.MailSettingValidateOkMessage,
						displayRowNo
					);
				} else {
					message = string.Format(
						Properties.Resources.MailSettingValidateNgMessage,
						displayRowNo
					);
				}
				CtrlError ctrlErrorMessage = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, message);
				ctrlErrorMessage.ShowMessageBox();
				break;
			}
		}

		public override bool IsMenuCopySettingEnabled()
		{
			return (true);
		}

		/// <summary>
		/// True only when the clipboard offers Text and its Unicode text is not empty; the toolbar,
		/// context menu and Ctrl+V all use this.
		/// </summary>
		public override bool IsMenuPasteSettingEnabled()
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			if ((null != dataObject) && dataObject.GetDataPresent(DataFormats.Text)) {
				string text = (string)dataObject.GetData(DataFormats.UnicodeText);
				if (!string.IsNullOrEmpty(text)) {
					return (true);
				}
			}
			return (false);
		}

		public override bool IsMenuUpperSettingEnabled()
		{
			return true;
		}

		public override void MenuCopySetting()
		{
			if (!IsMenuCopySettingEnabled()) { return; }

			// Each selected cell's text becomes one element of a row-by-column array, which
			// AppUtil turns into clipboard text.
			string[][] strSelectedCellText = GetSelectedCellText();
			string str = AppUtil.GetClipboardDataText(strSelectedCellText);
			bool flag = false;
			try {
				Clipboard.SetData(DataFormats.Text, str);
				flag = true;
			} catch (ExternalException) { }
			if (!flag) { return; }

			AppManager.GetInstance().RedrawToolBar();
		}

		public override void MenuPasteSetting()
		{
			if (!IsMenuPasteSettingEnabled()) { return; }

			// PasteSetting実行前にボタンがフォーカスを持っていると表示位置がぶれるため、グリッドにフォーカスを移行してから処理
			if (this.grdMailSetting.Editor != null) {
				this.grdMailSetting.Focus();
			}

			// クリップボードの取得
			IDataObject dataObject = Clipboard.GetDataObject();
			if ((dataObject == null) || !dataObject.GetDataPresent(DataFormats.Text))
				return;
			string text = (string)dataObject.GetData(DataFormats.UnicodeText);
			// The clipboard text is split into a row-by-column array for PasteSetting.
			string[][] textArray = AppUtil.GetClipboardDataArray(text);
			bool isDataChanged = false;

			// 貼り付け実行
			DataManagerCheckResult checkResult = PasteSetting(textArray, out isDataChanged);
			// 画面描画
			RedrawGrid();
			// PasteSetting can return an error after earlier cells were already written, so the
			// grid is redrawn and the change flag set from isDataChanged either way.
			if (isDataChanged) {
				_isChanged = true;
			}

			// ボタンを再描写
			RedrawButtons();
			AppManager.GetInstance().RedrawToolBar();

			// 貼り付け対象セル選択処理
			if (checkResult.IsError && checkResult.ErrorList[0] is PasteSettingCheckError) {
				// 選択対象を設定
				PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)checkResult.ErrorList[0];
				// On a paste error the cursor and selection move to the cell that failed before
				// the message is shown.
				this.grdMailSetting.Row = pasteSettingCheckError.Row;
				this.grdMailSetting.Col = pasteSettingCheckError.Col;
				this.grdMailSetting.RowSel = pasteSettingCheckError.Row;
				this.grdMailSetting.ColSel = pasteSettingCheckError.Col;

				// PasteSetting(Check)エラー
				// エラーを表示
				checkResult.ShowMessageBox(CLASS_CODE, 0);
			}
		}

		/// <summary>メール設定 詰める</summary>
		public override void MenuUpperSetting()
		{
			// Moves all occupied slots to the front in their current order and leaves empty slots
			// at the end. With occupied indices 0, 3 and 5, the mapping sent to
			// ReplaceMailDetailDataIndex is {0:0, 3:1, 5:2}; empty slots are left out of the
			// mapping.
			if (!IsMenuUpperSettingEnabled()) { return; }

			Dictionary<int, int> editIndexDictionary = new Dictionary<int, int>();

			// 非表示要素が存在する場合は詰めて配置
			DataManager dataManager = DataManager.GetInstance();
			MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
			MailDetailData[] upperMailDetailDataArray = new MailDetailData[mailDetailDataArray.Length];
			int j = 0;
			for (int i = 0; i < mailDetailDataArray.Length; i++) {
				if (mailDetailDataArray[i] != null) {
					editIndexDictionary.Add(i, j);
					upperMailDetailDataArray[j] = mailDetailDataArray[i];
					j++;
				}
			}
			DataManager.ReplaceMailDetailDataIndex(editIndexDictionary);
			// The compacted array replaces the stored one; the grid is redrawn from it and the
			// cursor moved to the first data row.
			dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray =
				upperMailDetailDataArray;

			// コピー済み情報を削除
			AppManager.GetInstance().CopyDataInfo = null;
			// ツールバー再描画
			AppManager.GetInstance().RedrawToolBar();

			// 再描画処理
			RedrawGrid();

			// 変更有無の設定
			_isChanged = true;

			// カーソルの先頭移動
			grdMailSetting.Row = grdMailSetting.Rows.Fixed;

			// ボタンの再描画
			RedrawButtons();

			// ツールバー再描画
			AppManager.GetInstance().RedrawToolBar();
		}

		/// <summary>
		/// Maps each listed client error code to its resource message; any other code gets the
		/// unknown error message.
		/// </summary>
		private string UmceErrorCode2ErrorMessage(UnitManageClientError unitManageClientError)
		{
			switch (unitManageClientError) {
				case UnitManageClientError.TIMEOUT:
					return Properties.Resources.UmceTimeoutMessage;
				case UnitManageClientError.IO_ERROR:
					return Properties.Resources.UmceIoErrorMessage;
				case UnitManageClientError.INVALID_USER:
					return Properties.Resources.UmceInvalidUserMessage;
				case UnitManageClientError.INVALID_PASSWORD:
					return Properties.Resources.UmceInvalidPasswordMessage;
				case UnitManageClientError.CONNECT_OVER:
					return Properties.Resources.UmceConnectOverMessage;
				case UnitManageClientError.UNIT_NOT_FOUND:
					return Properties.Resources.UmceUnitNotFoundMessage;
				case UnitManageClientError.MANY_UNIT_FOUND:
					return Properties.Resources.UmceManyUnitFoundMessage;
				case UnitManageClientError.CONNECT_ALREADY:
					return Properties.Resources.UmceConnectAlreadyMessage;
				case UnitManageClientError.CONNECT_REFUSED:
					return Properties.Resources.UmceConnectRefusedMessage;
				case UnitManageClientError.CONNECT_UNIT_ERROR:
					return Properties.Resources.UmceConnectUnitErrorMessage;
				case UnitManageClientError.DISCONNECTED:
					return Properties.Resources.UmceDisconnectedMessage;
				case UnitManageClientError.ABORTED_BY_PEER:
					return Properties.Resources.UmceAbortedByPeerMessage;
				case UnitManageClientError.INVALID_REQUEST:
					return Properties.Resources.UmceInvalidRequestMessage;
				case UnitManageClientError.INVALID_RESPONSE:
					return Properties.Resources.UmceInvalidResponseMessage;
				default:
					return Properties.Resources.UmceUnknownErrorMessage;
			}
		}

		/// <summary>
		/// Input handed to the worker through RunWorkerAsync, built on the UI thread.
		/// </summary>
		public struct ValidateWorkerInstraction
		{
			public UnitConnectType unitConnectType;
			public IPAddress ipAdress;
			public bool bCertify;
			public string strUserName;
			public string strPassword;
			public MailData mailData;
			public int selectIndex;
		}

		/// <summary>
		/// Filled by the worker and read by btnTest_Click in the order bError, bExEventMode,
		/// bModelNameCheckError, bVersionCheckError, then retCode.
		/// </summary>
		public struct ValidateWorkerResult
		{
			public bool bError;
			public UnitManageClientException unitManageClientException;
			public bool bVersionCheckError;
			public ushort retCode;
			public bool bUnnecessaryAuthentication;
			public bool bModelNameCheckError;
			public bool bExEventMode;
		}

		/// <summary>
		/// Runs on a worker thread. It reads the unit version (working out whether credentials are
		/// needed), checks the model name, rejects versions above 1, checks the module mode when
		/// EX_EVENT support is on, and finally runs the mail test for the selected index. Each
		/// stage returns its own result and skips the later ones.
		/// </summary>
		private void ValidateWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The worker thread takes the application's UI culture so resource text looked up on
			// this thread matches the screen language.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppManager.GetInstance().UICulture);

			ValidateResult result = null;
			ValidateWorkerInstraction workerInstraction = (ValidateWorkerInstraction)e.Argument;
			UnitConnectType unitConnectType = workerInstraction.unitConnectType;
			IPAddress ipAddress = workerInstraction.ipAdress;
			bool bCertify = workerInstraction.bCertify;
			string strUserName = workerInstraction.strUserName;
			string strPassword = workerInstraction.strPassword;
			MailData mailData = workerInstraction.mailData;
			int selectIndex = workerInstraction.selectIndex;

			// Stays true unless a probe without credentials is rejected with INVALID_USER, which
			// shows the unit really needs them.
			bool bUnnecessaryAuthentication = true;

			DataManager dataManager = DataManager.GetInstance();
			ConnectSettingData connectData = dataManager.AttachedData.ConnectSettingData;
			SettingValidate validate =
				new SettingValidate(unitConnectType, ipAddress, bCertify, strUserName, strPassword);
			uint version = 0;
			try {
				// With certification on, the version is first read without a user name and
				// password; if that works, authentication was not needed. INVALID_USER leads to a
				// second read with the credentials; any other error is returned as a connection
				// error.
				if (connectData.BCertify) {
					SettingValidate authConfirmValidate =
						new SettingValidate(unitConnectType, ipAddress, bCertify, null, null);
					try {
						version = authConfirmValidate.getUnitVersion();
					} catch (UnitManageClientException ex) {
						if (ex.ErrorCode == UnitManageClientError.INVALID_USER) {
							bUnnecessaryAuthentication = false;
							version = validate.getUnitVersion();
						} else {
							ValidateWorkerResult resultError = new ValidateWorkerResult();
							resultError.bError = true;
							resultError.unitManageClientException = ex;
							resultError.bVersionCheckError = false;
							resultError.retCode = 0;
							resultError.bUnnecessaryAuthentication = false;

							e.Result = resultError;
							return;
						}
					}
				} else {
					version = validate.getUnitVersion();
				}

				// The model check runs after the version read; a failure sets only
				// bModelNameCheckError, not bError, so btnTest_Click shows the model message.
				AppCheckResult checkResult = CtrlUtil.CheckModelName(unitConnectType, ipAddress, bCertify, strUserName, strPassword);
				if (checkResult.IsError) {
					ValidateWorkerResult resultError = new ValidateWorkerResult();
					resultError.bError = false;
					resultError.unitManageClientException = null;
					resultError.bModelNameCheckError = true;
					resultError.bVersionCheckError = false;
					resultError.retCode = 0;
					resultError.bUnnecessaryAuthentication = false;

					e.Result = resultError;
					return;
				}
			} catch (UnitManageClientException ex) {
				ValidateWorkerResult resultError = new ValidateWorkerResult();
				resultError.bError = true;
				resultError.unitManageClientException = ex;
				resultError.bVersionCheckError = false;
				resultError.retCode = 0;
				resultError.bUnnecessaryAuthentication = false;

				e.Result = resultError;
				return;
			}

			// バージョンエラーの場合は次に進めないようにする
			if (version > 1) {
				ValidateWorkerResult resultError = new ValidateWorkerResult();
				resultError.bError = false;
				resultError.unitManageClientException = null;
				resultError.bVersionCheckError = true;
				resultError.retCode = 0;
				resultError.bUnnecessaryAuthentication = bUnnecessaryAuthentication;

				e.Result = resultError;
				return;
			}
			// 実行モードのチェック
			if (AppBaseManager.GetInstance().IsExEventEnabled) {
				ModuleMode moduleMode;
				try {
					moduleMode = validate.GetModuleMode();
					if (moduleMode == ModuleMode.EX_EVENT) {
						ValidateWorkerResult resultError = new ValidateWorkerResult();
						resultError.bExEventMode = true;
						e.Result = resultError;
						return;
					}
				} catch (UnitManageClientException ex) {
					ValidateWorkerResult resultError = new ValidateWorkerResult();
					resultError.bError = true;
					resultError.unitManageClientException = ex;
					resultError.bVersionCheckError = false;
					resultError.retCode = 0;
					resultError.bUnnecessaryAuthentication = false;
					e.Result = resultError;
					return;
				}
			}
			// 接続確認実行
			try {
				// Sends the mail test for the selected detail index with the screen mail data; its
				// RetCode becomes the result's retCode.
				result = validate.MailSettingValidate(mailData, selectIndex);
			} catch (UnitManageClientException ex) {
				ValidateWorkerResult resultError = new ValidateWorkerResult();
				resultError.bError = true;
				resultError.unitManageClientException = ex;
				resultError.bVersionCheckError = false;
				resultError.retCode = 0;
				resultError.bUnnecessaryAuthentication = false;
				e.Result = resultError;
				return;
			}

			ValidateWorkerResult resultSuccess = new ValidateWorkerResult();
			resultSuccess.bError = false;
			resultSuccess.unitManageClientException = null;
			resultSuccess.bVersionCheckError = false;
			resultSuccess.retCode = result.RetCode;
			resultSuccess.bUnnecessaryAuthentication = bUnnecessaryAuthentication;
			e.Result = resultSuccess;
		}

		/// <summary>
		/// Runs on the UI thread: stores the result first, then closes waitForm, which lets
		/// btnTest_Click continue after ShowDialog.
		/// </summary>
		private void ValidateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ValidateWorkerResult result = (ValidateWorkerResult)e.Result;
			this.validateWorkerResult = result;
			waitForm.Close();
		}

		/// <summary>
		/// メール設定Gridでキー押下時の処理
		/// </summary>
		private void grdMailSetting_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete clears the selected cell values through DeleteData rather than deleting rows,
			// and only while the Delete button is both visible and enabled.
			if (e.KeyCode == Keys.Delete) {
				if (this.btnDelete.Visible && this.btnDelete.Enabled) {
					DeleteData();
				}
			} else if ((e.Modifiers == Keys.Control) && e.KeyCode == Keys.C) {
				if (this.IsMenuCopySettingEnabled()) {
					this.MenuCopySetting();
				}
			} else if ((e.Modifiers == Keys.Control) && e.KeyCode == Keys.V
					   && this.IsMenuPasteSettingEnabled()) {
				this.MenuPasteSetting();
			}
		}

		/// <summary>
		/// コンテキストメニュー表示直前の処理
		/// </summary>
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Menu items are enabled just before the menu opens, by the same tests that the
			// keyboard shortcuts and Delete button use.
			this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
			this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
			this.contextMenuDelete.Enabled = this.btnDelete.Visible && this.btnDelete.Enabled;
		}

		/// <summary>
		/// コンテキストメニュー→コピーの処理
		/// </summary>
		private void contextMenuCopySetting_Click(object sender, EventArgs e)
		{
			if (this.IsMenuCopySettingEnabled()) {
				this.MenuCopySetting();
				AppManager.GetInstance().RedrawToolBar();
			}
		}

		/// <summary>
		/// コンテキストメニュー→貼り付けの処理
		/// </summary>
		private void contextMenuPasteSetting_Click(object sender, EventArgs e)
		{
			if (this.IsMenuPasteSettingEnabled()) {
				this.MenuPasteSetting();
			}
		}

		/// <summary>
		/// コンテキストメニュー→消去の処理
		/// </summary>
		private void contextMenuClear_Click(object sender, EventArgs e)
		{
			// Clear blanks the selected cells through DeleteData, while the Delete item below
			// removes whole slots through btnDelete_Click.
			if (this.btnDelete.Visible && this.btnDelete.Enabled) {
				DeleteData();
			}
		}

		private void contextMenuDelete_Click(object sender, EventArgs e)
		{
			this.btnDelete_Click(sender, e);
		}

		/// <summary>
		/// Writes a text grid onto the selected cells and is used both for paste and for clearing.
		/// Text rows and columns beyond the paste rows and columns are ignored, and writing stops
		/// at the first row outside the array. Each cell is checked and written back at once, so
		/// the first error returns with earlier cells already changed.
		/// </summary>
		private DataManagerCheckResult PasteSetting(string[][] textArray, out bool isDataChanged)
		{
			// Fresh editors with the same limits as the grid columns are used only to check the
			// pasted text.
			CustomTextBox groupNameTextbox = new CustomTextBox();
			groupNameTextbox.MaxLength = 32;
			CustomTextBox mailAddressTextbox = new CustomGroupMailAddressTextBox();
			mailAddressTextbox.MaxLength = 128;
			DataManager dataManager = DataManager.GetInstance();
			MailDetailData[] mailDetailArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
			FlexGridSelectedInfo selectedCellInfo = grdMailSetting.GetSelectedCellInfo();
			List<int> rowList = selectedCellInfo.PasteRowList;
			List<int> colList = selectedCellInfo.PasteColList;

			// 貼り付け処理
			isDataChanged = false;
			for (int row = 0; row < textArray.Length; row++) {
				if (row >= rowList.Count) {
					// 選択された行数を超えた場合は処理を行わない
					break;
				}
				int gridRow = rowList[row];
				int mailDetailDataIndex = gridRow - this.grdMailSetting.Rows.Fixed;
				// break rather than continue: once one target row is past the array, the rows
				// after it are too.
				if (mailDetailDataIndex < 0 || mailDetailDataIndex >= mailDetailArray.Length) {
					// 配置可能な範囲を超えた場合は処理を行わない
					break;
				}
				for (int col = 0; col < textArray[row].Length; col++) {
					if (col >= colList.Count) {
						// 選択された列数を超えた場合は処理を行わない
						break;
					}
					int colGrid = colList[col];
					string text = textArray[row][col];
					MailDetailData mailDetailData = null;

					if (null == mailDetailArray[mailDetailDataIndex]) {
						// An empty value for an empty slot has nothing to create or remove, so the
						// cell is skipped.
						if (text == string.Empty) {
							// 新規配置で値が空の場合、対象データがないので何もしない
							continue;
						}
						// 新規配置
						mailDetailData = new MailDetailData();
					} else {
						// 更新配置
						mailDetailData = (MailDetailData)mailDetailArray[mailDetailDataIndex].Clone();
					}

					// Blanking a value in an occupied slot first asks DataManager whether that
					// slot may be deleted, even when the other field would still hold a value; a
					// refusal returns an error naming the logging, event or report setting that
					// refuses it, or the check's own title otherwise.
					if (null != mailDetailArray[mailDetailDataIndex] && text == string.Empty) {
						// 削除しようとしている値がチェック結果を確認し、管理対象の場合、貼り付けを中止する
						AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int>() {mailDetailDataIndex});
						if (checkResult.IsError) {
							string errorMessage = checkResult.ErrorList[0].ErrorTitle;
							if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckLoggingError) {
								errorMessage = Properties.Resources.DeleteMailDetailDataCheckLoggingError;
							}
							if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckEventError) {
								errorMessage = Properties.Resources.DeleteMailDetailDataCheckEventError;
							} else if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckReportError) {
								errorMessage = Properties.Resources.DeleteMailDetailDataCheckReportError;
							}
							return new DataManagerCheckResult(
								new PasteSettingCheckError(
									errorMessage,
									gridRow,
									colGrid,
									new DataManagerErrorCode(CLASS_CODE, 0)));
						}
					}
					// Only columns 1 and 2 change a field; other columns, such as the number
					// column, change nothing but still go through the empty-slot check below.
					switch (colGrid) {
						case 1:	// グループ名称
							// continue skips both the empty-slot check and the write-back, so the
							// slot stays as it was.
							if (mailDetailData.StrGroupName == String.Empty && text == string.Empty) {
								// 貼り付け前のデータ状態とテキストが共に空の場合は処理を行わない
								continue;
							} else {
								String itemName = Properties.Resources.PasteSettingMailSettingGridColGroupNameText;
								int maxvalue = 32;
								// Each value must pass the editor's key check, a length limit and
								// the editor's own text check, in that order; the first failure
								// returns an error pointing at this cell.
								if (!groupNameTextbox.KeyCheck(text)) {
									String errorMessage = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
									return new DataManagerCheckResult(
										new PasteSettingCheckError(errorMessage,
									                           gridRow,
									                           colGrid,
									                           new DataManagerErrorCode(CLASS_CODE, 0)));
								}
								// The limit is compared with the length from
								// AppUtil.GetTextBytesLength, not with the character count, and
								// this check uses the multi-byte message format.
								if (AppUtil.GetTextBytesLength(text) > maxvalue) {
									String errorMessage = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorMultiBytesFormat, itemName, maxvalue);
									return new DataManagerCheckResult(
										new PasteSettingCheckError(errorMessage,
									                           gridRow,
									                           colGrid,
									                           new DataManagerErrorCode(CLASS_CODE, 0)));
								}
								AppCheckResult checkResult = groupNameTextbox.CheckText(text);
								if (checkResult.IsError) {
									string errorMessage = checkResult.ErrorList[0].ErrorTitle;
									return new DataManagerCheckResult(
										new PasteSettingCheckError(errorMessage,
									                           gridRow,
									                           colGrid,
									                           new DataManagerErrorCode(CLASS_CODE, 0)));
								}
								mailDetailData.StrGroupName = text;
								isDataChanged = true;
							}
							break;
						case 2:	// メールアドレス
							if (mailDetailData.StrMailAddress == String.Empty && text == string.Empty) {
								// 貼り付け前のデータ状態とテキストが共に空の場合は処理を行わない
								continue;
							} else {
								String itemName = Properties.Resources.PasteSettingMailSettingGridColMailAddressText;
								int maxvalue = 128;
								if (!mailAddressTextbox.KeyCheck(text)) {
									String errorMessage = string.Format(Properties.Resources.PasteSettingKeyCheckErrorFormat, itemName);
									return new DataManagerCheckResult(
										new PasteSettingCheckError(errorMessage,
									                           gridRow,
									                           colGrid,
									                           new DataManagerErrorCode(CLASS_CODE, 0)));
								}
								if (AppUtil.GetTextBytesLength(text) > maxvalue) {
									String errorMessage = string.Format(Properties.Resources.PasteSettingTextMaxLengthCheckErrorFormat, itemName, maxvalue);
									return new DataManagerCheckResult(
										new PasteSettingCheckError(errorMessage,
									                           gridRow,
									                           colGrid,
									                           new DataManagerErrorCode(CLASS_CODE, 0)));
								}
								AppCheckResult checkResult = mailAddressTextbox.CheckText(text);
								if (checkResult.IsError) {
									string errorMessage = checkResult.ErrorList[0].ErrorTitle;
									return new DataManagerCheckResult(
										new PasteSettingCheckError(errorMessage,
									                           gridRow,
									                           colGrid,
									                           new DataManagerErrorCode(CLASS_CODE, 0)));
								}
								mailDetailData.StrMailAddress = text;
								isDataChanged = true;
							}
							break;

						default:
							break;
					}
					// 貼り付け完了の際にtxtの値がない場合
					if (string.IsNullOrEmpty(mailDetailData.StrGroupName) && string.IsNullOrEmpty(mailDetailData.StrMailAddress)) {
						// 行削除する前にチェック
						AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int>() {mailDetailDataIndex});
						// When both fields end up empty the slot is removed: deletion is checked
						// again, then the slot becomes null and DataManager gets the mapping
						// {index: -1}.
						if (checkResult.IsError) {
							string errorMessage = checkResult.ErrorList[0].ErrorTitle;
							return new DataManagerCheckResult(
								new PasteSettingCheckError(errorMessage,
							                           gridRow,
							                           colGrid,
							                           new DataManagerErrorCode(CLASS_CODE, 0)));
						}
						mailDetailData = null;	// 削除
						DataManager.ReplaceMailDetailDataIndex(new Dictionary<int, int>(){{mailDetailDataIndex, -1}});
					}
					// Written back per cell, so the next column of the same row starts from the
					// entry just stored.
					mailDetailArray[mailDetailDataIndex] = mailDetailData;	// 確定
				}
			}
			// An empty result tells the callers that no check failed.
			return new DataManagerCheckResult();
		}

		/// <summary>
		/// Handles a user edit of one cell. It uses the grid's current Row and Col rather than the
		/// event arguments, and ignores edits outside the data rows or made while isGridLocked is
		/// set.
		/// </summary>
		private void grdMailSetting_CellChanged(object sender, RowColEventArgs e)
		{
			if (isGridLocked) {
				return;
			}

			DataManager dataManager = DataManager.GetInstance();
			MailDetailData[] mailDetailDataArray = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray;
			int row = this.grdMailSetting.Row - this.grdMailSetting.Rows.Fixed;

			if (row < 0 || row >= mailDetailDataArray.Length) {
				// 配置可能な範囲を超えた場合は処理を行わない
				return;
			}

			int gridRow = grdMailSetting.Row;
			int col = grdMailSetting.Col;
			// 行削除する前にチェック
			if ((col == 1 && string.IsNullOrEmpty((string)this.grdMailSetting[gridRow, 1])) ||
			    (col == 2 && string.IsNullOrEmpty((string)this.grdMailSetting[gridRow, 2]))) {
				// Emptying a cell of an occupied slot may lead to its deletion, so deletion is
				// checked first; a refusal shows a message and RedrawGrid puts the stored values
				// back, undoing the edit.
				if (null != mailDetailDataArray[row]) {
					AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int>() {row});
					if (checkResult.IsError) {
						string errorMessage = checkResult.ErrorList[0].ErrorTitle;
						if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckLoggingError) {
							errorMessage = Properties.Resources.DeleteMailDetailDataCheckLoggingError;
						}
						if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckEventError) {
							errorMessage = Properties.Resources.DeleteMailDetailDataCheckEventError;
						} else if (checkResult.ErrorList[0] is DeleteMailDetailDataIndexCheckReportError) {
							errorMessage = Properties.Resources.DeleteMailDetailDataCheckReportError;
						}
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, errorMessage);
						ctrlError.ShowMessageBox();
						RedrawGrid();
						return;
					}
				}
			}
			// Both cells empty means the slot is removed, after one more deletion check.
			if (string.IsNullOrEmpty((string)grdMailSetting[gridRow, 1])
			   && string.IsNullOrEmpty((string)grdMailSetting[gridRow, 2])) {
				AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(new List<int>() {row});
				if (checkResult.IsError) {
					checkResult.ShowMessageBox(CLASS_CODE, 0);
					return;
				}
				dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray[row] = null;
				DataManager.ReplaceMailDetailDataIndex(new Dictionary<int, int>(){{row, -1}});
			} else {
				// Otherwise the edited field is written into the existing entry itself, or into a
				// new one when the slot was empty, and the grid is redrawn from the array.
				MailDetailData mailDetailData = mailDetailDataArray[row];
				if (null == mailDetailData) {
					mailDetailData = new MailDetailData();
				}
				if (this.grdMailSetting.Col == 1) {
					mailDetailData.StrGroupName = (string)this.grdMailSetting[this.grdMailSetting.Row, 1];
				} else if (this.grdMailSetting.Col == 2) {
					mailDetailData.StrMailAddress = (string)this.grdMailSetting[this.grdMailSetting.Row, 2];
				}
				mailDetailDataArray[row] = mailDetailData;
				RedrawGrid();
			}
		}

		/// <summary>
		/// 選択範囲のセルの値を消去する。
		/// 消去に失敗した場合は、エラーを表示して終了する。
		/// </summary>
		public void DeleteData()
		{
			// 削除データが存在するかどうかチェック
			bool isDeleteData = false;
			// Texts of the selected cells are read only to learn whether anything is there to
			// clear; with nothing there, an error is shown and no confirmation is asked.
			string[][] textArray = GetSelectedCellText();
			FlexGridSelectedInfo selectedCellInfo = grdMailSetting.GetSelectedCellInfo();
			List<int> rowList = selectedCellInfo.SelRowList;
			List<int> colList = selectedCellInfo.SelColList;
			for (int row = 0; row < rowList.Count; row++) {
				for (int col = 0; col < colList.Count; col++) {
					if (!String.IsNullOrEmpty(textArray[row][col])) {
						isDeleteData = true;
					}
					textArray[row][col] = String.Empty;
				}
			}
			if (!isDeleteData) {
				CtrlError ctrlError = new DeleteDataNoneError(CLASS_CODE, 0);
				ctrlError.ShowMessageBox();
				return;
			}

			// 削除確認メッセージ表示
			CtrlError question = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0,
			                                   Properties.Resources.ClearConfirmMessage);
			DialogResult dialogResult = question.ShowMessageBox();
			if (dialogResult != DialogResult.OK) {
				return;
			}
			// The whole array is blanked and passed to PasteSetting, so clearing runs the same
			// deletion checks and empty-slot removal as pasting empty text.
			for (int row = 0; row < textArray.Length; row++) {
				for (int col = 0; col < textArray[row].Length; col++) {
					textArray[row][col] = String.Empty;
				}
			}

			bool isDataChanged = false;
			// As with paste, cells cleared before an error stay cleared, so the grid is redrawn
			// and the flag set in either case.
			DataManagerCheckResult ret = PasteSetting(textArray, out isDataChanged);
			// 画面描画
			RedrawGrid();
			if (isDataChanged) {
				_isChanged = true;
			}

			// ボタンを再描写
			RedrawButtons();
			AppManager.GetInstance().RedrawToolBar();

			// 貼り付け対象セル選択処理
			if (ret.IsError && ret.ErrorList[0] is PasteSettingCheckError) {
				// 選択対象を設定
				PasteSettingCheckError pasteSettingCheckError = (PasteSettingCheckError)ret.ErrorList[0];
				this.grdMailSetting.Row = pasteSettingCheckError.Row;
				this.grdMailSetting.Col = pasteSettingCheckError.Col;
				this.grdMailSetting.RowSel = pasteSettingCheckError.Row;
				this.grdMailSetting.ColSel = pasteSettingCheckError.Col;
				// PasteSetting(Check)エラー
				ret.ShowMessageBox(CLASS_CODE, 0);
			}
		}

		/// <summary>
		/// 選択行のメール詳細設定を削除する
		/// </summary>
		public void DeleteRowData()
		{
			// グリッド変更処理を抑止する
			isGridLocked = true;

			// Removes every selected slot at once. The grid is locked first and unlocked on every
			// return, so redraws made here do not reach grdMailSetting_CellChanged.
			DataManager dataManager = DataManager.GetInstance();
			List<int> gridRowList = grdMailSetting.SelectedRows;
			List<int> rowList = new List<int>();
			for (int i = 0; i < gridRowList.Count; i++) {
				rowList.Add(gridRowList[i] - this.grdMailSetting.Rows.Fixed);
			}
			// 削除を行えるかチェック
			AppCheckResult checkResult = DataManager.CheckDeleteMailDetailDataIndex(rowList);
			if (checkResult.IsError) {
				checkResult.ShowMessageBox(CLASS_CODE, 0);
				isGridLocked = false;
				return;
			}
			// 最初に削除できるデータが存在するか確認する(データが存在しない場合は確認ダイアログが表示されない処理とする、1件も削除できない場合は削除しない)
			int deleteCount = 0;
			for (int i = 0; i < gridRowList.Count; i++) {
				int row = gridRowList[i] - this.grdMailSetting.Rows.Fixed;
				MailDetailData data = dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray[row];
				if (data != null) {
					deleteCount++;
				}
			}
			// When every selected slot is already empty, an error is shown and no confirmation is
			// asked.
			if (deleteCount == 0) {
				CtrlError ctrlError = new DeleteDataNoneError(CLASS_CODE, 0);
				ctrlError.ShowMessageBox();
				isGridLocked = false;
				return;
			}
			// 削除確認メッセージ表示(先にメッセージを表示した後、選択行の色が変わらないよう選択範囲を再設定する)
			grdMailSetting.SelectedRows = gridRowList;
			CtrlError question = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.DeleteConfirmMessage);
			DialogResult dialogResult = question.ShowMessageBox();
			if (dialogResult != DialogResult.OK) {
				isGridLocked = false;
				return;
			}
			// Each selected slot becomes null and DataManager gets the mapping {index: -1} for it.
			for (int i = 0; i < gridRowList.Count; i++) {
				int row = gridRowList[i] - this.grdMailSetting.Rows.Fixed;
				dataManager.SettingData.SystemSettingData.MailData.MailDetailDataArray[row] = null;
				DataManager.ReplaceMailDetailDataIndex(new Dictionary<int, int>(){{row, -1}});
			}

			// 変更有無の設定
			_isChanged = true;

			// The selection is applied again before RedrawGrid, as before the confirmation box.
			grdMailSetting.SelectedRows = grdMailSetting.SelectedRows;
			RedrawGrid();

			// グリッド変更処理の抑止を解除する
			isGridLocked = false;
		}

		#endregion

		#region 認証設定用メソッド

		/// <summary>
		/// Authentication fields have no control on this screen; getMailDataFromScreen takes them
		/// from the stored MailData. After OK in the dialog, the screen is marked changed and the
		/// read-only text refreshed from the stored data.
		/// </summary>
		private void btnAuthentication_Click(object sender, EventArgs e)
		{
			using (MailAuthenticationForm mailAuthenticationForm = new MailAuthenticationForm()) {
				if (mailAuthenticationForm.ShowDialog() == DialogResult.OK) {
					_isChanged = true;
					RedrawLabels(this.txtAuthentication);
				}
			}
		}

		#endregion

		/// <summary>
		/// A null sender refreshes both read-only boxes. The authentication text comes from the
		/// stored MailData; the capacity text is computed by DataManager from the buffer value
		/// while resend is ticked and blank otherwise.
		/// </summary>
		private void RedrawLabels(object sender)
		{
			if (null == sender || sender == txtAuthentication) {
				DataManager dataManager = DataManager.GetInstance();
				MailData mailData = dataManager.SettingData.SystemSettingData.MailData;
				txtAuthentication.Text = mailData.StrAuthenticationTypeText;
			}
			if (null == sender || sender == txtResendCapacity) {
				if (chkResend.Checked) {
					txtResendCapacity.Text = DataManager.GetResendCapacityText(txtResendBuffer.IntValue);
				} else {
					txtResendCapacity.Text = string.Empty;
				}
			}
		}

		/// <summary>
		/// Returns a selected-rows by selected-columns array of cell text. Only columns 1 and 2
		/// copy their values, null cells become empty strings, and any other column stays empty:
		/// selecting grid rows 2 to 3 across columns 0 to 2 gives a 2 by 3 array whose first
		/// element in each row is empty.
		/// </summary>
		public string[][] GetSelectedCellText()
		{
			FlexGridSelectedInfo selectedInfo = this.grdMailSetting.GetSelectedCellInfo();
			List<int> rowList = selectedInfo.SelRowList;
			List<int> colList = selectedInfo.SelColList;

			string[][] textArray = new string[rowList.Count][];
			for (int i = 0; i < rowList.Count; i++) {
				int row = rowList[i];
				textArray[i] = new string[colList.Count];
				for (int j = 0; j < colList.Count; j++) {
					int col = colList[j];
					textArray[i][j] = String.Empty;
					string value = string.Empty;
					if (null != this.grdMailSetting.GetValue(row, col)) {
						value = this.grdMailSetting.GetValue(row, col).ToString();
					}
					switch (col) {
						case 1:
							// グループ名
							textArray[i][j] = value;
							break;
						case 2:
							// メールアドレス
							textArray[i][j] = value;
							break;
						default:
							break;
					}
				}
			}
			return textArray;
		}
	}

	#endregion
}
