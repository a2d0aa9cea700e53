/*
 * Dialog where the user lists up to 32 rows, each with an old device, a new device, a point count
 * and a display format, and then rewrites those devices across the whole project or only in the
 * active setting. Grid edits go into deviceReplaceInfo through grdDevice_LeaveCell and
 * PasteSetting, and RedrawGrid writes that model back to the cells. Load opens a DataManager
 * change session. On OK, FormClosing runs CheckRequired, row checks, a confirmation, a backed-up
 * replacement, CheckConsistency and Commit, and it restores the backup if the replacement throws
 * or the consistency check fails. Cancel asks for confirmation if anything changed and then rolls
 * back. Delete reuses PasteSetting by pasting empty strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// デバイスデータ置換画面
	/// </summary>
	public partial class DeviceDataReplaceForm : DialogForm
	{
		/// <summary>
		/// Passed as the class code to every error and message box this dialog raises, so all of
		/// its messages share one code.
		/// </summary>
		private const ushort CLASS_CODE = 777;

		#region フィールド

		// 変更されたかどうか
		private bool isChanged = false;

		// 設定の種類
		private SettingType _settingType = SettingType.None;
		// 設定のID
		private int _settingIndex = -1;
		// 置換したかどうか
		private bool _isReplaced = false;
		// アクティブ画面種別
		private PageType _activePageType;

		// チェックエラー時のインデックス
		private int iFirstErrorCol = 0;
		/// <summary>
		/// Grid cell that gets focus after a failed required-field check. CheckRequired writes it
		/// while scanning rows, and only the first failing cell is kept.
		/// </summary>
		private int iFirstErrorRow = 0;

		// 置き換え情報
		private DeviceReplaceInfo deviceReplaceInfo = new DeviceReplaceInfo();
        // グリッドのロック中フラグ
        private bool isGridLocked = false;

		#endregion

		#region アクセサメソッド

		/// <summary>
		/// 【設定画面用】設定の種類セット
		/// </summary>
		public SettingType SettingType
		{
			// Write-only, so the caller must set it before the form loads, because Load and
			// FormClosing read it.
			set { _settingType = value; }
		}

		/// <summary>
		/// 【設定画面用】設定のID(トリガ, イベント, レポートインデックス)
		/// </summary>
		public int SettingIndex
		{
			// Write-only, and meaningful only together with SettingType. With the default of -1,
			// active-setting replacement receives -1 as the index.
			set { _settingIndex = value; }
		}

		/// <summary>
		/// アクティブ画面種別セット
		/// </summary>
		public PageType ActivePageType
		{
			// Read only by CheckConsistency, to recognise the logging data page that is currently
			// shown.
			set { _activePageType = value; }
		}

		/// <summary>
		/// 置換したかどうか
		/// </summary>
		public bool IsReplaced
		{
			// Read by the caller after the dialog closes, to learn whether any device was actually
			// rewritten.
			get { return _isReplaced; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// デバイスデータ置換画面コンストラクタ
		/// </summary>
		public DeviceDataReplaceForm()
		{
			// Item names are set after InitializeComponent so that required-field and paste error
			// messages can name the combo box and the grid.
			InitializeComponent();

			// 項目名称をセット
			cmbAccessCpu.ItemName = Resources.DeviceDataReplaceFormCmbAccessCpuItemName;
			grdDeviceReplace.ItemName = Resources.DeviceDataReplaceFormGrdDeviceReplaceItemName;

			// No.列を採番
			for (int i = 0; i < grdDeviceReplace.Rows.Count - grdDeviceReplace.Rows.Fixed; i++)
			{
				// Numbers the non-fixed rows from 1 upward. RedrawGrid later overwrites column 0
				// of the first 32 rows with formatted text.
				int row = i + grdDeviceReplace.Rows.Fixed;
				grdDeviceReplace[row, 0] = i + 1;
			}

			//**********
			// グリッドセル設定
			//**********

            DataManager instance = DataManager.GetInstance();

			// アクセスCPU
			SortedList<Int32, String> accessCpuMap = new SortedList<Int32, String>();
			// The blank entry uses Int32.MinValue so that it sorts ahead of every real CPU index
			// in the SortedList and shows first in the drop-down.
			accessCpuMap.Add(Int32.MinValue, "");
			// Each real CPU is keyed by its array index, so cmbAccessCpu.IntValue is the index
			// that later goes to the device checks. Null slots are skipped, so the keys can have
			// gaps: with slots 0 and 2 filled, the list holds MinValue, 0 and 2.
			AccessCpuData[] accessCpuArray = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
			for (int i = 0; i < accessCpuArray.Length; i++)
			{
				if (accessCpuArray[i] != null)
				{
					// The title is built from a 1-based number and the CPU name, so index 0 is
					// shown as number 1.
					accessCpuMap.Add(i, string.Format(Resources.AccessCpuTitleFormat, i + 1, accessCpuArray[i].StrAccessCpuName));
				}
			}

			// DataMap lets the combo show the titles while IntValue reads and writes the keys.
			this.cmbAccessCpu.DataMap = accessCpuMap;

			// 表示形式
            SortedList<SByte, String> pointTypeMap = new SortedList<SByte, String>();
            // Keys 0, 1 and 2 are the stored values of the format column. They are cast to
            // PointType wherever the column is read.
            pointTypeMap.Add(0, Resources.PointTypeNoneText);
            pointTypeMap.Add(1, Resources.PointTypeDecText);
            pointTypeMap.Add(2, Resources.PointTypeHexText);
            // The column type is set to SByte to match the SortedList keys, so the DataMap can
            // translate between stored values and display text.
            this.grdDeviceReplace.Cols[4].DataType = typeof(SByte);
            this.grdDeviceReplace.Cols[4].DataMap = pointTypeMap;

			// 置き換え元デバイス
            var deviceOldTextBox = new CustomDeviceDataTextBox();
            // Typing limit for the old device column. PasteSetting applies the same limit of 16,
            // so pasted text and typed text are held to one rule.
            deviceOldTextBox.MaxLength = 16;
			grdDeviceReplace.Cols[1].Editor = deviceOldTextBox;

            // 置き換え先デバイス
            var deviceNewTextBox = new CustomDeviceDataTextBox();
            // Same 16-character limit for the new device column, which PasteSetting also repeats.
            deviceNewTextBox.MaxLength = 16;
			grdDeviceReplace.Cols[2].Editor = deviceNewTextBox;

            // 表示文字数
            var pointTextBox = new CustomCharTextBox();
            // The point count column allows 7 characters. PasteSetting measures pasted text
            // against 7 with a byte length.
            pointTextBox.MaxLength = 7;
			grdDeviceReplace.Cols[3].Editor = pointTextBox;

			//**********
			// エディタ制御用コントロール生成／設定
			//**********

			// 拡張編集列設定
			List<int> extentColList = new List<int>();
			// Only the two device columns are put in the grid's ExtentColList. The point count and
			// format columns keep the plain editors set above.
			extentColList.Add(1);
			extentColList.Add(2);
			this.grdDeviceReplace.ExtentColList = extentColList;

			// 各編集列の初期ラベル設定
			this.grdDeviceReplace.InitializeControl();
		}

		#endregion

		#region イベントメソッド

		/// <summary>
		/// 画面ロード
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeviceDataReplaceForm_Load(object sender, EventArgs e)
		{
			// データ変更開始
			DataManager dataManager = DataManager.GetInstance();
            // Opens the change session that FormClosing later ends with Commit on OK or Rollback
            // on Cancel.
            dataManager.StartChange();

			// 設定画面以外から呼ばれた場合、「現在表示しているデータ」ラジオボタンを操作不可にする
			if (_settingType == SettingType.None)
			{
				// With no setting screen behind the dialog there is no active setting to target,
				// so only the project option can be chosen.
				rdoRegionTypeActiveSetting.Enabled = false;
			}

			//**********
			// 初期値表示
			//**********

			// データ置き換え対象、デフォルトで「プロジェクト」を見たい
			rdoRegionTypeProject.Checked = true;

			// 置き換え情報
            cmbAccessCpu.IntValue = deviceReplaceInfo.IAccessCpuIndex;

			// Fills the grid from deviceReplaceInfo. isChanged is cleared afterwards because
			// setting the radio button and the combo above raises DataChanged.
			RedrawGrid();
			isChanged = false;
		}

		/// <summary>
		/// 画面クローズ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DeviceDataReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Both buttons carry a DialogResult, so the close reason tells apart an execute from a
            // cancel. Closing by the window frame follows neither branch.
            if (((Form)sender).DialogResult == DialogResult.OK)
			{
				// 置き換え実行

				// 編集中なら確定して終了
				if (this.grdDeviceReplace.Editor != null)
				{
					// Moving focus back to the grid commits the open cell edit. The close is
					// cancelled, so this press only ends the edit and the user must press execute
					// again.
					this.grdDeviceReplace.Focus();
					e.Cancel = true;
					return;
				}

				// 入力チェック
				if (!CheckRequired())
				{
					// CheckRequired has already shown its message and placed the cursor on the
					// first missing cell.
					e.Cancel = true;
					return;
				}

                // The access CPU index is stored before the row checks because CheckDeviceEnd
                // below receives it for both devices of every row.
                DataManager dataManager = DataManager.GetInstance();

				// 置き換え情報
				deviceReplaceInfo.IAccessCpuIndex = cmbAccessCpu.IntValue;

				// 置換前データの同項目チェック
				List<AppError> errorList = new List<AppError>();

                // Runs format checks on every non-null row and collects all errors, so a single
                // message box lists every bad row at once.
                for (int i = 0; i < deviceReplaceInfo.DeviceReplaceDetailInfoArray.Length; i++)
				{
					DeviceReplaceDetailInfo deviceReplaceDetailInfo = deviceReplaceInfo.DeviceReplaceDetailInfoArray[i];
					if (deviceReplaceDetailInfo == null) continue;

					int row = i + grdDeviceReplace.Rows.Fixed;

					// 表示文字数
					if (!string.IsNullOrEmpty((string)grdDeviceReplace[row, 3])) // 空欄チェックは入力必須チェックで判定するため除外
					{
                        if ((PointType)grdDeviceReplace[row, 4] != PointType.None) // 表示形式なしはチェックしない
                        {
                            try
                            {
                                // The text is parsed in the base the format selects. For example,
                                // "10" as Dec gives 10 and passes, "1F" as Hex gives 31, "0" gives
                                // 0 and fails the value check, and "1F" as Dec throws and is
                                // reported through the catch.
                                int val = 0;
                                String s = (String)grdDeviceReplace[row, 3];
                                if ((PointType)grdDeviceReplace[row, 4] == PointType.Dec)
                                {
                                    val = Convert.ToInt32(s, 10);
                                }
                                else if ((PointType)grdDeviceReplace[row, 4] == PointType.Hex)
                                {
                                    val = Convert.ToInt32(s, 16);
                                }
                                if (val <= 0)
                                {
                                    string errorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColPointText);
                                    errorList.Add(new ReplaceDevicePointCheckError(CLASS_CODE, 0, errorTitle));
                                }
                            }
                            catch (Exception)
                            {
                                string errorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColPointText);
                                errorList.Add(new ReplaceDevicePointCheckError(CLASS_CODE, 0, errorTitle));
                            }
                        }
					}

					// 置き換え元デバイス
					DataType data1Type = DataType.Bit;
					// The device's type decides whether the end check treats it as Bit or Word
					// data. The same point count is used for both the old and the new device.
					DeviceType data1DeviceType = DataManager.GetDeviceType(deviceReplaceDetailInfo.StrDeviceOld);
					if (data1DeviceType == DeviceType.Bit)
					{
						data1Type = DataType.Bit;
					}
					else
					{
						data1Type = DataType.Word;
					}
					string errorDevice;
					// errorDevice is not used further. Only the pass or fail of the result decides
					// whether the old device gets an error.
					AppCheckResult result1 = DataManager.CheckDeviceEnd(deviceReplaceDetailInfo.StrDeviceOld, data1Type, deviceReplaceDetailInfo.IPoint, deviceReplaceInfo.IAccessCpuIndex, out errorDevice);
					if (result1.IsError)
					{
						string errorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColDeviceOldText);
						errorList.Add(new ReplaceDeviceCheckError(CLASS_CODE, 0, errorTitle));
					}

					// 置き換え先デバイス
					DataType data2Type = DataType.Bit;
					DeviceType data2DeviceType = DataManager.GetDeviceType(deviceReplaceDetailInfo.StrDeviceNew);
					if (data2DeviceType == DeviceType.Bit)
					{
						data2Type = DataType.Bit;
					}
					else
					{
						data2Type = DataType.Word;
					}
					string errorDevice1;
					AppCheckResult result2 = DataManager.CheckDeviceEnd(deviceReplaceDetailInfo.StrDeviceNew, data2Type, deviceReplaceDetailInfo.IPoint, deviceReplaceInfo.IAccessCpuIndex, out errorDevice1);
					if (result2.IsError)
					{
						string errorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColDeviceNewText);
						errorList.Add(new ReplaceDeviceCheckError(CLASS_CODE, 0, errorTitle));
					}

					// 編集種別を比較
					if (data1DeviceType != data2DeviceType)
					{
						string errorTitle = string.Format("{0:d2}", i + 1);
						errorList.Add(new ReplaceDeviceTypeCheckError(CLASS_CODE, 0, errorTitle));
					}

					// デバイスの種別差があるかチェック
					// 経験値として、互換性のあるデバイスは下記範囲内における数値の組み合わせであるため、上記チェックと併せて加えた
					if (data1DeviceType == DeviceType.Word && data2DeviceType == DeviceType.Word)
					{
						// Word pairs must also have their digit values in the same band, either 4
						// to 16 or 20 to 32. For example, 8 and 12 pass, while 8 and 24 fail both
						// band tests. When both are 0 the test is skipped, but 0 paired with 8
						// fails.
						int data1Degit = DataManager.GetIDeviceDegit(deviceReplaceDetailInfo.StrDeviceOld);
						int data2Degit = DataManager.GetIDeviceDegit(deviceReplaceDetailInfo.StrDeviceNew);
						if (data1Degit != 0 || data2Degit != 0)
						{
							if ((data1Degit < 4 || data1Degit > 16 || data2Degit < 4 || data2Degit > 16) &&
								(data1Degit < 20 || data1Degit > 32 || data2Degit < 20 || data2Degit > 32))
							{
								string errorTitle = string.Format("{0:d2}", i + 1);
								errorList.Add(new ReplaceDeviceTypeCheckError(CLASS_CODE, 0, errorTitle));
							}
						}
					}
				}

				// All row errors are collected into one result, and the close is stopped before
				// any data is touched.
				AppCheckResult finalCheckResult = new AppCheckResult(errorList);
				if (finalCheckResult.IsError)
				{
					//　デバイスの型違い例外発生
					finalCheckResult.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;
					return;
				}

                // 不正パターンのチェックが通ったら、確認メッセージ表示
				CtrlError confirmError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, 
                    Resources.DeviceDataReplaceConfirmMessage);
				// Only an OK in the confirmation goes on to the replacement. Any other answer
				// cancels the close and leaves the data unchanged.
				DialogResult confirmResult = confirmError.ShowMessageBox();

                // 確認メッセージでOK以外ならキャンセル
                if (confirmResult != DialogResult.OK)
				{
					e.Cancel = true;
					return;
				}

				//**********
				// デバイスの置き換え
				//**********
				int replaceCount = 0; // 置き換えた数

				// データをバックアップ(全)
                List<DeviceData[]> backupDataLogging;
                // The arrays are copied and each element is cloned, so the backup is not changed
                // by the replacement that follows. Null settings are kept as null placeholders so
                // that indices stay aligned for the restore.
                List<DeviceData[]> backupDataEvent;
                List<DeviceData[]> backupDataReport;
                this.GetSettingDataArray(out backupDataLogging, out backupDataEvent, out backupDataReport);

                // 拡張イベント条件のバックアップ
                List<DeviceData[]> backupDataExEvent;
                List<ExEventConditionData[]> backupDataExEventCondition;
                // Extended event devices and condition data are backed up separately because
                // ReplaceExEventDeviceData changes the conditions as well as the device list.
                this.GetExEventSettingDataArray(out backupDataExEvent, out backupDataExEventCondition);

				// 置き換え実行
				try
				{
                    // プロジェクトをチェックした場合は全設定の置き換えを行う
                    if (rdoRegionTypeProject.Checked)
                    {
                    	// サンプリングトリガ
                        for (int i = 0; i < 64; i++)
						{
							// The project option walks 64 indices each of logging, event and
							// report settings and the single extended event setting, adding up the
							// number of devices each call replaced.
							replaceCount += DataManager.ReplaceDeviceData(SettingType.Logging, i, deviceReplaceInfo);
						}

                        // トリガ条件
						for (int i = 0; i < 64; i++)
						{
							replaceCount += DataManager.ReplaceDeviceData(SettingType.Event, i, deviceReplaceInfo);
						}

                        // レポート
						for (int i = 0; i < 64; i++)
						{
							replaceCount += DataManager.ReplaceDeviceData(SettingType.Report, i, deviceReplaceInfo);
						}

                        // 拡張イベント条件
						for (int i = 0; i < 1; i++)
						{
							replaceCount += DataManager.ReplaceDeviceData(SettingType.ExEvent, i, deviceReplaceInfo);
							// For the extended event setting both the device list and its
							// condition devices are replaced, and both counts are added.
							replaceCount += DataManager.ReplaceExEventDeviceData(SettingType.ExEvent, i, deviceReplaceInfo);
                        }
                    }
                    else
                    {
						// アクティブな画面の設定を置き換える
						replaceCount += DataManager.ReplaceDeviceData(_settingType, _settingIndex, deviceReplaceInfo);

                        // 拡張イベント条件
						replaceCount += DataManager.ReplaceExEventDeviceData(_settingType, _settingIndex, deviceReplaceInfo);
                    }
				}
				catch (AppException ex)
				{
					// データを戻す
                    this.SetSettingDataArray(backupDataLogging, backupDataEvent, backupDataReport);
                    // Restores the backed-up device arrays so that a partial replacement does not
                    // stay in the working data, then shows the exception and keeps the dialog
                    // open.
                    this.SetExEventSettingDataArray(backupDataExEvent, backupDataExEventCondition);

					ex.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;
					return;
				}

				//**********
				// チェック処理
				//**********
				bool checkResult = this.CheckConsistency();
				if (!checkResult)
				{
					// データを戻す
					this.SetSettingDataArray(backupDataLogging, backupDataEvent, backupDataReport);
                    this.SetExEventSettingDataArray(backupDataExEvent, backupDataExEventCondition);

					e.Cancel = true;
					return;
				}

				//**********
				// 作業状態にコミット
				//**********
				try
				{
					// Commit ends the change session. If it throws, the error is shown and no new
					// session is started.
					dataManager.Commit();
				}
				catch (AppException ex)
				{
					ex.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;
					return;
				}

                // 置換完了ダイアログを表示
                string completeMessageFormat = Resources.ReplaceDeviceDataCompleteMessageFormat;
                // A different completion message is used when the dialog was opened from a setting
                // screen. Both messages take replaceCount as their only argument.
                if (_settingType != SettingType.None)
                {
                    completeMessageFormat = Resources.ReplaceDeviceDataSettingCompleteMessageFormat;
                }
                string completeMessage = String.Format(completeMessageFormat, replaceCount);
                confirmError = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0,
                    completeMessage);
                confirmError.ShowMessageBox();

                // A run that replaced nothing still commits and shows the message, but it leaves
                // IsReplaced unchanged.
                if (replaceCount > 0)
                {
                	// 置換したかどうかを呼び出し元へ返す
                	_isReplaced = true;
                }

                // 初期化して編集終了
				isChanged = false;

                // データ変更開始
                dataManager.StartChange();

				// The close is always cancelled after a successful run. The dialog stays open with
				// a new change session, so the user can run further replacements or cancel to
				// leave.
				e.Cancel = true;
			}
			else if (((Form)sender).DialogResult == DialogResult.Cancel)
			{
				// データ内容に変更があったら終了メッセージ表示
				if (isChanged)
				{
					// Only asked when isChanged is set. Declining cancels the close and keeps the
					// edits.
					CtrlError errorCancel = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DialogCancelConfirmMessage);
					DialogResult result = errorCancel.ShowMessageBox();
					if (result != DialogResult.OK)
					{
						e.Cancel = true;
						return;
					}
				}

				// データをもとに戻す
                DataManager dataManager = DataManager.GetInstance();
                // Discards everything changed since the last StartChange. Replacements already
                // committed on OK are not undone.
                dataManager.Rollback();
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 入力必須チェック
		/// </summary>
		/// <returns></returns>
		private bool CheckRequired()
		{
			// Errors from every row are collected so that one message lists all missing fields.
			// The focus position takes only the first one.
			List<AppError> errorList = new List<AppError>();

			int validCount = 0;

			// アクセスCPU
			if (this.cmbAccessCpu.Enabled)
			{
				// Only -1 and int.MaxValue are treated as "nothing chosen" for the access CPU.
				if (this.cmbAccessCpu.IntValue == -1 || this.cmbAccessCpu.IntValue == int.MaxValue)
				{
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, this.cmbAccessCpu.ItemName));
				}
			}

			// 置き換え情報
			if (this.grdDeviceReplace.Enabled)
			{
                DeviceReplaceDetailInfo[] deviceReplaceDetailInfoArray = deviceReplaceInfo.DeviceReplaceDetailInfoArray;

				// フォーカスを設定するかどうか。エラー行は1つにしか設定しないので、最初の1行しか設定しないためのフラグ
				bool isFocus = true;

                // Only non-null rows are checked. A row that LeaveCell or PasteSetting cleared to
                // null counts as unused, not as incomplete.
                for (int i = 0; i < deviceReplaceDetailInfoArray.Length; i++)
                {
                	int row = i + grdDeviceReplace.Rows.Fixed;
                    DeviceReplaceDetailInfo deviceReplaceDetailInfo = deviceReplaceDetailInfoArray[i];
                    if (deviceReplaceDetailInfo != null)
                    {
                        // The required check reads the grid cells, not the model, so it checks
                        // what is shown.
                        if (string.IsNullOrEmpty((string)grdDeviceReplace[row, 1]))
                        {
                            string peerErrorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColDeviceOldText);
                            string errorTitle = string.Format(Resources.DataRequiredErrorDeviceReplaceGridDeviceOldFormat, peerErrorTitle);
                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorTitle);
                            errorList.Add(error);

                            if (isFocus)
                            {
                                iFirstErrorCol = 1;
                                iFirstErrorRow = row;
                                isFocus = false;
                            }
                        }

                        if (string.IsNullOrEmpty((string)grdDeviceReplace[row, 2]))
                        {
                            string peerErrorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColDeviceNewText);
                            string errorTitle = string.Format(Resources.DataRequiredErrorDeviceReplaceGridDeviceNewFormat, peerErrorTitle);
                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorTitle);
                            errorList.Add(error);

							if (isFocus)
							{
								iFirstErrorCol = 2;
								iFirstErrorRow = row;
								isFocus = false;
							}
						}

                        if (string.IsNullOrEmpty((string)grdDeviceReplace[row, 3]))
                        {
                            string peerErrorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColPointText);
                            string errorTitle = string.Format(Resources.DataRequiredErrorDeviceReplaceGridPointFormat, peerErrorTitle);
                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorTitle);
                            errorList.Add(error);

							if (isFocus)
							{
								iFirstErrorCol = 3;
								iFirstErrorRow = row;
								isFocus = false;
							}
						}

                        // A format of None counts as missing, which is why the point check in
                        // FormClosing never has to handle None for a complete row.
                        if ((PointType)grdDeviceReplace[row, 4] == PointType.None)
                        {
                            string peerErrorTitle = string.Format("{0}[{1:d2}:{2}]", grdDeviceReplace.ItemName, i + 1, Resources.DeviceReplaceGridColPointTypeText);
                            string errorTitle = string.Format(Resources.DataRequiredErrorDeviceReplaceGridPointTypeFormat, peerErrorTitle);
                            CtrlError error = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, errorTitle);
                            errorList.Add(error);

							if (isFocus)
							{
								iFirstErrorCol = 4;
								iFirstErrorRow = row;
								isFocus = false;
							}
						}

						// Counts every non-null row, even one that has errors, so the empty-list
						// error below fires only when no row is used at all.
						validCount++;
					}
				}
            }

            if (validCount == 0)
			{
				// With no rows the cursor goes to the first non-fixed cell, so the user starts
				// typing in the first entry.
				iFirstErrorCol = this.grdDeviceReplace.Cols.Fixed;
				iFirstErrorRow = this.grdDeviceReplace.Rows.Fixed;
				errorList.Add(new DataRequiredError(CLASS_CODE, 0, grdDeviceReplace.ItemName));
			}

			AppCheckResult result = new AppCheckResult(errorList);
			if (result.IsError)
			{
				// セル位置
				this.grdDeviceReplace.Focus();
				// Focus is set before Col and Row so that the grid shows the current cell when the
				// message box appears.
				this.grdDeviceReplace.Col = iFirstErrorCol;
				this.grdDeviceReplace.Row = iFirstErrorRow;

				result.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 同項目チェック
		/// </summary>
		/// <returns></returns>
		private bool CheckConsistency()
		{
			// Rechecks every device in the project after the replacement, because a new device
			// name can be valid as a replacement yet invalid in a setting it lands in. All errors
			// are collected and shown together.
			AppCheckResult result;
			List<AppError> errorList = new List<AppError>();
            DataManager dataManager = DataManager.GetInstance();

			// サンプリングトリガ
			for (int i = 0; i < 64; i++)
			{
                // 64 logging slots are checked. A null array means the setting does not exist and
                // is skipped.
                DeviceData[] deviceDatas = DataManager.GetDeviceDataArray(SettingType.Logging, i);
				if (deviceDatas != null)
				{
					for (int j = 0; j < deviceDatas.Length; j++)
					{
                        DeviceData deviceData = deviceDatas[j];
						if (deviceData != null)
						{
							result = DataManager.CheckDevice(deviceData.StrDeviceStart);
							if (result.IsError)
							{
								errorList.Add(new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0));
							}

							// 表示中のロギングデータ画面以外の場合
                            if (this._settingType != SettingType.Logging
								|| this._settingIndex != i
								|| this._activePageType != PageType.LoggingData)
							{
								// 先頭デバイスの終端チェック
								string errorDevice;
                                result = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex, out errorDevice);
								if (result.IsError)
								{
									errorList.Add(new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0));
								}
							}
						}
					}
				}
			}

			// トリガ条件
            for (int i = 0; i < 64; i++)
			{
                // Event settings always get the name check and the end check with their own type,
                // size and access CPU index.
                DeviceData[] deviceDatas = DataManager.GetDeviceDataArray(SettingType.Event, i);
				if (deviceDatas != null)
				{
					for (int j = 0; j < deviceDatas.Length; j++)
					{
                        DeviceData deviceData = deviceDatas[j];
						if (deviceData != null)
						{
							result = DataManager.CheckDevice(deviceData.StrDeviceStart);
							if (result.IsError)
							{
								errorList.Add(new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0));
							}

							// 先頭デバイスの終端チェック
							string errorDevice;
                            result = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex, out errorDevice);
							if (result.IsError)
							{
								errorList.Add(new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0));
							}
						}
					}
				}
			}

			// レポート
            for (int i = 0; i < 64; i++)
			{
                DeviceData[] deviceDatas = DataManager.GetDeviceDataArray(SettingType.Report, i);
				if (deviceDatas != null)
				{
					for (int j = 0; j < deviceDatas.Length; j++)
					{
                        DeviceData deviceData = deviceDatas[j];
						if (deviceData != null)
						{
							// Report entries of type Now are checked as layout devices. Other
							// report entries use the same device and end checks as logging.
							if (deviceData.DeviceDataType == DeviceDataType.Now)
							{
								// レイアウトデバイスとしてチェック
								result = DataManager.CheckReportLayoutDevice(deviceData.StrDeviceStart);
								if (result.IsError)
								{
									// 桁指定の場合は、エラーコードが違うエラーを使用する
									if (result.ErrorList[0] is ReportLayoutDeviceCheckDigitSpecificationError)
									{
										errorList.Add(new ReplaceDeviceDeviceEndCheckDigitSpecificationError(CLASS_CODE, 0));
									}
									// ビット指定の場合は、エラーコードが違うエラーを使用する
									else if (result.ErrorList[0] is ReportLayoutDeviceCheckBitSpecificationError)
									{
										errorList.Add(new ReplaceDeviceDeviceEndCheckBitSpecificationError(CLASS_CODE, 0));
									}
									else
									{
										errorList.Add(new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0));
									}
								}

								string errorDevice;
								// The layout end check also needs the number of devices the report
								// entry covers, which is looked up by setting and entry index.
								int deviceCount = DataManager.GetDeviceDataDeviceCount(SettingType.Report, i, j);
								result = DataManager.CheckReportLayoutDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceCount, deviceData.IAccessCpuIndex, out errorDevice);
								if (result.IsError)
								{
									// 桁指定の場合は、エラーコードが違うエラーを使用する
									if (result.ErrorList[0] is ReportLayoutDeviceCheckDigitSpecificationError)
									{
										errorList.Add(new ReplaceDeviceDeviceEndCheckDigitSpecificationError(CLASS_CODE, 0));
									}
									// ビット指定の場合は、エラーコードが違うエラーを使用する
									else if (result.ErrorList[0] is ReportLayoutDeviceCheckBitSpecificationError)
									{
										errorList.Add(new ReplaceDeviceDeviceEndCheckBitSpecificationError(CLASS_CODE, 0));
									}
									else
									{
										// For the end check, an error that is neither a digit nor
										// a bit specification error is reported as an end error,
										// while the name check above reports it as a device error.
										errorList.Add(new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0));
									}
								}
							}
							else
							{
								result = DataManager.CheckDevice(deviceData.StrDeviceStart);
								if (result.IsError)
								{
									errorList.Add(new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0));
								}

								// 先頭デバイスの終端チェック
								string errorDevice;
                                result = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex, out errorDevice);
								if (result.IsError)
								{
									errorList.Add(new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0));
								}
							}
						}
					}
				}
			}

            // 拡張イベントデバイス
            for (int i = 0; i < 1; i++)
            {
                // Only extended event slot 0 exists here. Its devices are checked for range by
                // point count as monitoring devices.
                DeviceData[] deviceDatas = DataManager.GetDeviceDataArray(SettingType.ExEvent, i);
                if (deviceDatas != null)
                {
                    for (int j = 0; j < deviceDatas.Length; j++)
                    {
                        DeviceData deviceData = deviceDatas[j];
                        if (deviceData != null)
                        {
                            result = DataManager.CheckDevice(deviceData.StrDeviceStart);
                            if (result.IsError)
                            {
                                errorList.Add(new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0));
                            }

                            // 先頭デバイスの終端チェック
                            ExDeviceInfo exDeviceInfo;
                            // The point count derives from the data type and size. CheckExDevice
                            // then checks that the device range fits for the given extended device
                            // kind.
                            int pointCount = DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                            result = DataManager.CheckExDevice(deviceData.StrDeviceStart, pointCount, ExEventDeviceType.Monitoring, out exDeviceInfo);
                            if (result.IsError)
                            {
                                errorList.Add(new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0));
                            }
                        }
                    }
                }
            }

            // 拡張イベント条件
            for (int i = 0; i < 1; i++)
            {
                // 1条件のみ

                ExEventSettingData settingData = DataManager.GetInstance().SettingData.ExEventSettingDataArray[i];
                // A missing extended event setting has no conditions to check.
                if (settingData == null)
                {
                    continue;
				}

                // The type array runs parallel to deviceDatasArray: index 0 holds the first
                // compared devices, index 1 the second compared devices, and index 2 the current
                // value devices, each checked with the kind at the same index.
                ExEventDeviceType[] deviceTypeArray = new ExEventDeviceType[] { ExEventDeviceType.Monitoring, ExEventDeviceType.Monitoring, ExEventDeviceType.CurrentValue };
                List<DeviceData>[] deviceDatasArray = new List<DeviceData>[] { new List<DeviceData>(), new List<DeviceData>(), new List<DeviceData>() };

                // Devices from all conditions are gathered first and checked afterwards, so each
                // group is checked with one device kind.
                for (int j = 0; j < settingData.ExEventConditionDataArray.Length; j++)
                {
                    ExEventConditionData exEventConditionData = settingData.ExEventConditionDataArray[j];
                    if (exEventConditionData == null)
                    {
                        continue;
                    }

                    // 比較デバイス値１、２
                    deviceDatasArray[0].Add(exEventConditionData.MonitoringData1.DeviceData);
                    // Both compared values are added without a null check on their device data.
                    // The inner loop below skips null devices.
                    deviceDatasArray[1].Add(exEventConditionData.MonitoringData2.DeviceData);

                    // 現在値デバイス
                    for (int k = 0; k < exEventConditionData.CurrentValueDataArray.Length; k++)
                    {
                        ExEventConditionCurrentValueData dataCurrentValueData = exEventConditionData.CurrentValueDataArray[k];
                        if (dataCurrentValueData == null)
                        {
                            continue;
                        }

                        deviceDatasArray[2].Add(dataCurrentValueData.DeviceData);
                    }
                }

                // デバイスチェック
                for (int j = 0; j < deviceDatasArray.Length; j++)
                {
                    for (int k = 0; k < deviceDatasArray[j].Count; k++)
                    {
                        DeviceData deviceData = deviceDatasArray[j][k];
                        if (deviceData == null)
                        {
                            continue;
                        }

                        result = DataManager.CheckDevice(deviceData.StrDeviceStart);
                        if (result.IsError)
                        {
                            errorList.Add(new ReplaceDeviceDeviceCheckError(CLASS_CODE, 0));
                        }

                        // 先頭デバイスの終端チェック
                        int pointCount = DataManager.GetDeviceDataPoints(deviceData.DataType, deviceData.ISize);
                        ExDeviceInfo exDeviceInfo;
                        result = DataManager.CheckExDevice(deviceData.StrDeviceStart, pointCount, deviceTypeArray[j], out exDeviceInfo);
                        if (result.IsError)
                        {
                            errorList.Add(new ReplaceDeviceDeviceEndCheckError(CLASS_CODE, 0));
                        }
					}
				}
            }


            // サンプリングトリガ
            for (int i = 0; i < 64; i++)
			{
                // The high speed interval check runs only on settings flagged as high speed, over
                // 64 slots of each of the three kinds.
                if (DataManager.GetDeviceDataHighSpeed(SettingType.Logging, i))
				{
                    result = DataManager.CheckIntervalTypeHighSpeed(SettingType.Logging, i);
					if (result.IsError)
					{
						errorList.Add(new ReplaceDeviceIntervalTypeHighSpeedError(CLASS_CODE, 0));
					}
				}
            }

			// トリガ条件
            for (int i = 0; i < 64; i++)
			{
                if (DataManager.GetDeviceDataHighSpeed(SettingType.Event, i))
				{
                    result = DataManager.CheckIntervalTypeHighSpeed(SettingType.Event, i);
					if (result.IsError)
					{
						errorList.Add(new ReplaceDeviceIntervalTypeHighSpeedError(CLASS_CODE, 0));
					}
				}
			}

			// レポート
            for (int i = 0; i < 64; i++)
			{
                if (DataManager.GetDeviceDataHighSpeed(SettingType.Report, i))
				{
                    result = DataManager.CheckIntervalTypeHighSpeed(SettingType.Report, i);
					if (result.IsError)
					{
						errorList.Add(new ReplaceDeviceIntervalTypeHighSpeedError(CLASS_CODE, 0));
					}
				}
			}

			// サンプリングトリガ
			for (int i = 0; i < 64; i++)
			{
                // The continuity check runs only on settings flagged as continuous, again over 64
                // slots of each kind.
                if (DataManager.GetDeviceDataContinuous(SettingType.Logging, i))
				{
                    result = DataManager.CheckDeviceContinuous(SettingType.Logging, i);
					if (result.IsError)
					{
						errorList.Add(new ReplaceDeviceNotContinuousError(CLASS_CODE, 0));
					}
				}
			}

			// トリガ条件
            for (int i = 0; i < 64; i++)
			{
                if (DataManager.GetDeviceDataContinuous(SettingType.Event, i))
				{
                    result = DataManager.CheckDeviceContinuous(SettingType.Event, i);
					if (result.IsError)
					{
						errorList.Add(new ReplaceDeviceNotContinuousError(CLASS_CODE, 0));
					}
				}
			}

			// レポート
            for (int i = 0; i < 64; i++)
			{
                if (DataManager.GetDeviceDataContinuous(SettingType.Report, i))
				{
					result = DataManager.CheckDeviceContinuous(SettingType.Report, i);
					if (result.IsError)
					{
						errorList.Add(new ReplaceDeviceNotContinuousError(CLASS_CODE, 0));
					}
				}
			}

			// If no errors were collected the check passes silently. Otherwise every error is
			// shown at once and the caller restores its backup.
			result = new AppCheckResult(errorList);
			if (result.IsError)
			{
				result.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 変更中のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataChanged(object sender, EventArgs e)
		{
			// Raised by combo, radio and grid edits. Setting isChanged makes Cancel ask before
			// discarding.
			RedrawControls(sender);

			isChanged = true;
		}

		/// <summary>
		///　コントロール再描画処理
		/// </summary>
		/// <param name="sender"></param>
		private void RedrawControls(object sender)
		{
		}

		/// <summary>
		/// グリッド再描画処理
		/// </summary>
		private void RedrawGrid()
		{
			// Writes the 32 model slots to the grid rows below the fixed rows. This is the only
			// place model values reach the cells, so it runs after every change made through
			// LeaveCell, paste or delete.
			for (int i = 0; i < 32; i++)
			{
				int row = i + grdDeviceReplace.Rows.Fixed;

				// No
                string txtNo = String.Format(Resources.DeviceReplaceNoFormat, (i + 1));
                // Column 0 gets the formatted row number, replacing the plain integers set in the
                // constructor.
                this.grdDeviceReplace.SetValue(row, 0, txtNo);

				// デバイスリスト
				DeviceReplaceDetailInfo deviceReplaceDetailInfo = deviceReplaceInfo.DeviceReplaceDetailInfoArray[i];
				if (deviceReplaceDetailInfo == null)
				{
                    this.grdDeviceReplace.SetValue(row, 1, string.Empty);
                    this.grdDeviceReplace.SetValue(row, 2, string.Empty);
                    this.grdDeviceReplace.SetValue(row, 3, string.Empty);
                    // An empty slot shows blank text with format None. LeaveCell and PasteSetting
                    // treat exactly this state as an unused row.
                    this.grdDeviceReplace.SetValue(row, 4, PointType.None);
                }
                else
                {
                    this.grdDeviceReplace.SetValue(row, 1, deviceReplaceDetailInfo.StrDeviceOld);
                    this.grdDeviceReplace.SetValue(row, 2, deviceReplaceDetailInfo.StrDeviceNew);
                    this.grdDeviceReplace.SetValue(row, 3, deviceReplaceDetailInfo.StrPoint);
                    this.grdDeviceReplace.SetValue(row, 4, deviceReplaceDetailInfo.PointType);
                }

                isGridLocked = false;
            }
		}

		/// <summary>
		/// セルから離れたとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdDevice_LeaveCell(object sender, EventArgs e)
		{
            if (isGridLocked)
            {
                return;
            }

			// Works on the row being left. Indices outside 0 to 31 are ignored, matching the 32
			// model slots.
			int index = grdDeviceReplace.Row - grdDeviceReplace.Rows.Fixed;
			if (index < 0 || index >= 32)
			{
				return;
			}

			// 行全部空白だったら範囲データを作る必要はない
			if (string.IsNullOrEmpty((string)grdDeviceReplace[grdDeviceReplace.Row, 1])
				&& string.IsNullOrEmpty((string)grdDeviceReplace[grdDeviceReplace.Row, 2])
				&& string.IsNullOrEmpty((string)grdDeviceReplace[grdDeviceReplace.Row, 3])
				&& (grdDeviceReplace[grdDeviceReplace.Row, 4] == null || (PointType)grdDeviceReplace[grdDeviceReplace.Row, 4] == PointType.None))
			{
				deviceReplaceInfo.DeviceReplaceDetailInfoArray[index] = null;
				return;
			}

            DeviceReplaceDetailInfo deviceReplaceDetailInfo = deviceReplaceInfo.DeviceReplaceDetailInfoArray[index];
            if (deviceReplaceDetailInfo == null)
			{
				// The first edit in an empty row creates its detail object. Only the column just
				// left is copied into it.
				deviceReplaceDetailInfo = new DeviceReplaceDetailInfo();
			}

			// 編集列情報を格納
			if (grdDeviceReplace.Col == 1)
			{
				// Copies only the column the cursor is leaving. Other columns keep their model
				// values, and RedrawGrid then shows the model.
				deviceReplaceDetailInfo.StrDeviceOld = (String)grdDeviceReplace[grdDeviceReplace.Row, 1];
			}
			else if (grdDeviceReplace.Col == 2)
			{
				deviceReplaceDetailInfo.StrDeviceNew = (String)grdDeviceReplace[grdDeviceReplace.Row, 2];
			}
			else if (grdDeviceReplace.Col == 3)
			{
				deviceReplaceDetailInfo.StrPoint = (String)grdDeviceReplace[grdDeviceReplace.Row, 3];
			}
			else if (grdDeviceReplace.Col == 4)
			{
				// The format cell holds the SByte key from the column's DataMap, and it is cast to
				// PointType here.
				deviceReplaceDetailInfo.PointType = (PointType)grdDeviceReplace[grdDeviceReplace.Row, 4];
			}

			deviceReplaceInfo.DeviceReplaceDetailInfoArray[index] = deviceReplaceDetailInfo;

			// グリッド再描画
			RedrawGrid();
		}

        /// <summary>設定データの配列を取得する</summary>
        private void GetSettingDataArray(out List<DeviceData[]> listLogging, out List<DeviceData[]> listEvent, out List<DeviceData[]> listReport)
        {
            DataManager instance = DataManager.GetInstance();
            SettingData data = instance.SettingData;

            // サンプリングトリガ
            listLogging = new List<DeviceData[]>();
            // One list entry is added per logging setting, null for a missing one, so the list
            // index matches the setting index when SetSettingDataArray restores it.
            for (int i = 0; i < data.LoggingSettingDataArray.Length; i++)
            {
                if (data.LoggingSettingDataArray[i] == null)
                {
                    listLogging.Add(null);
                    continue;
                }

                DeviceData[] srcArray = DataManager.GetDeviceDataArray(SettingType.Logging, i);
                DeviceData[] buffArray = new DeviceData[srcArray.Length];
                // Array.Copy copies only references. The loop below replaces each non-null element
                // with its own Clone, so the backup holds separate objects.
                Array.Copy(srcArray, buffArray, srcArray.Length);

                // 内部配列も複製する
                for (int j = 0; j < buffArray.Length; j++)
                {
                    if (srcArray[j] != null)
                    {
                        buffArray[j] = (DeviceData)srcArray[j].Clone();
                    }
                }

                listLogging.Add(buffArray);
            }

            // トリガ条件
            listEvent = new List<DeviceData[]>();
            // Event settings are backed up the same way, with null placeholders and cloned
            // elements.
            for (int i = 0; i < data.EventSettingDataArray.Length; i++)
            {
                if (data.EventSettingDataArray[i] == null)
                {
                    listEvent.Add(null);
                    continue;
                }

                DeviceData[] srcArray = DataManager.GetDeviceDataArray(SettingType.Event, i);
                DeviceData[] buffArray = new DeviceData[srcArray.Length];
                Array.Copy(srcArray, buffArray, srcArray.Length);

                // 内部配列も複製する
                for (int j = 0; j < buffArray.Length; j++)
                {
                    if (srcArray[j] != null)
                    {
                        buffArray[j] = (DeviceData)srcArray[j].Clone();
                    }
                }

                listEvent.Add(buffArray);
            }

            // レポート
            listReport = new List<DeviceData[]>();
            // Report settings are backed up the same way.
            for (int i = 0; i < data.ReportSettingDataArray.Length; i++)
            {
                if (data.ReportSettingDataArray[i] == null)
                {
                    listReport.Add(null);
                    continue;
                }

                DeviceData[] srcArray = DataManager.GetDeviceDataArray(SettingType.Report, i);
                DeviceData[] buffArray = new DeviceData[srcArray.Length];
                Array.Copy(srcArray, buffArray, srcArray.Length);

                // 内部配列も複製する
                for (int j = 0; j < buffArray.Length; j++)
                {
                    if (srcArray[j] != null)
                    {
                        buffArray[j] = (DeviceData)srcArray[j].Clone();
                    }
                }

                listReport.Add(buffArray);
            }
        }

        /// <summary>設定データの配列をセットする</summary>
        private void SetSettingDataArray(List<DeviceData[]> listLogging, List<DeviceData[]> listEvent, List<DeviceData[]> listReport)
        {
            DataManager instance = DataManager.GetInstance();
            SettingData data = instance.SettingData;

            // サンプリングトリガ
            for (int i = 0; i < data.LoggingSettingDataArray.Length; i++)
            {
                // A slot is restored only when the setting still exists and a backup array was
                // taken. Settings created or removed in between keep their current state.
                if (data.LoggingSettingDataArray[i] != null && listLogging[i] != null)
                {
                    DeviceData[] srcArray = listLogging[i];

                    // The backed-up array object itself is written back, not a copy of it.
                    DataManager.SetDeviceDataArray(SettingType.Logging, i, srcArray);
                }
            }

            // トリガ条件
            for (int i = 0; i < data.EventSettingDataArray.Length; i++)
            {
                if (data.EventSettingDataArray[i] != null && listEvent[i] != null)
                {
                    DeviceData[] srcArray = listEvent[i];

                    DataManager.SetDeviceDataArray(SettingType.Event, i, srcArray);
                }
            }

            // レポート
            for (int i = 0; i < data.ReportSettingDataArray.Length; i++)
            {
                if (data.ReportSettingDataArray[i] != null && listReport[i] != null)
                {
                    DeviceData[] srcArray = listReport[i];

                    DataManager.SetDeviceDataArray(SettingType.Report, i, srcArray);
                }
            }
        }

        /// <summary>
        /// 拡張イベント/イベント条件設定データの配列を取得する
        /// </summary>
        /// <param name="listExEvent">拡張イベントデバイス格納配列</param>
        /// <param name="listExEventCondition">拡張イベント条件比較値の格納配列</param>
        private void GetExEventSettingDataArray(out List<DeviceData[]> listExEvent, out List<ExEventConditionData[]> listExEventCondition)
        {
            DataManager instance = DataManager.GetInstance();
            SettingData data = instance.SettingData;

            // 拡張イベントデバイス
            listExEvent = new List<DeviceData[]>();
            // Extended event device lists use the same null-placeholder and clone pattern as the
            // other setting kinds.
            for (int i = 0; i < data.ExEventSettingDataArray.Length; i++)
            {
                if (data.ExEventSettingDataArray[i] == null)
                {
                    listExEvent.Add(null);
                    continue;
                }

                DeviceData[] srcArray = DataManager.GetDeviceDataArray(SettingType.ExEvent, i);
                DeviceData[] buffArray = new DeviceData[srcArray.Length];
                Array.Copy(srcArray, buffArray, srcArray.Length);

                // 内部配列も複製する
                for (int j = 0; j < buffArray.Length; j++)
                {
                    if (srcArray[j] != null)
                    {
                        buffArray[j] = (DeviceData)srcArray[j].Clone();
                    }
                }

                listExEvent.Add(buffArray);
            }

            // 拡張イベント条件
            listExEventCondition = new List<ExEventConditionData[]>();
            for (int i = 0; i < data.ExEventSettingDataArray.Length; i++)
            {
                if (data.ExEventSettingDataArray[i] == null)
                {
                    listExEventCondition.Add(null);
                    continue;
                }

                // The condition array is read directly from the setting, not through DataManager,
                // and each non-null condition is cloned.
                ExEventConditionData[] srcArray = data.ExEventSettingDataArray[i].ExEventConditionDataArray;
                ExEventConditionData[] buffArray = new ExEventConditionData[srcArray.Length];
                Array.Copy(srcArray, buffArray, srcArray.Length);

                // 内部配列も複製する
                for (int j = 0; j < buffArray.Length; j++)
                {
                    if (srcArray[j] != null)
                    {
                        buffArray[j] = (ExEventConditionData)srcArray[j].Clone();
                    }
                }

                listExEventCondition.Add(buffArray);
            }
        }

        /// <summary>
        /// 拡張イベント/イベント条件設定データの配列をセットする
        /// </summary>
        /// <param name="listExEvent">拡張イベントデバイス格納配列</param>
        /// <param name="listExEventCondition">拡張イベント条件比較値の格納配列</param>
        private void SetExEventSettingDataArray(List<DeviceData[]> listExEvent, List<ExEventConditionData[]> listExEventCondition)
        {
            DataManager instance = DataManager.GetInstance();
            SettingData data = instance.SettingData;

            // 拡張イベントデバイス
            for (int i = 0; i < data.ExEventSettingDataArray.Length; i++)
            {
                if (data.ExEventSettingDataArray[i] != null && listExEvent[i] != null)
                {
                    DeviceData[] srcArray = listExEvent[i];

                    DataManager.SetDeviceDataArray(SettingType.ExEvent, i, srcArray);
                }
            }

            // 拡張イベント条件
            for (int i = 0; i < data.ExEventSettingDataArray.Length; i++)
            {
                if (data.ExEventSettingDataArray[i] != null && listExEventCondition[i] != null)
                {
                    // Array.Clone gives a new array whose elements are the same condition objects
                    // held in the backup.
                    data.ExEventSettingDataArray[i].ExEventConditionDataArray = (ExEventConditionData[])listExEventCondition[i].Clone();
                }
            }
        }

		#region 右クリックメニュー

        #region イベント

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender">イベントセンダ</param>
        /// <param name="e">イベントデータ</param>
        private void grdDeviceReplace_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells. Ctrl+C and Ctrl+V copy and paste. Modifiers must
            // equal Control exactly, so Ctrl+Shift+C does nothing here.
            if (e.KeyCode == Keys.Delete)
            {
                if (this.IsMenuDeleteSettingEnabled())
                {
                    this.MenuDeleteSetting();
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

        /// <summary>
        /// コンテキストメニュー表示前イベント
        /// </summary>
        /// <param name="sender">イベントセンダ</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each menu item is enabled just before the menu opens, using the same checks the
            // keyboard shortcuts use.
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            this.contextMenuDelete.Enabled = this.IsMenuDeleteSettingEnabled();
        }

        /// <summary>
        /// 設定のコピー
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled())
            {
                this.MenuCopySetting();
                // The toolbar is redrawn here and again inside MenuCopySetting, so its buttons can
                // reflect the new clipboard content.
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// 設定の貼り付け
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// 設定の削除
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (this.IsMenuDeleteSettingEnabled())
            {
                this.MenuDeleteSetting();
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メニューの状態判定(設定のコピー)
        /// </summary>
        /// <returns>メニューの状態(true:実行可,false:実行不可)</returns>
        private bool IsMenuCopySettingEnabled()
        {
            // 常に実行可能
            return true;
        }

        /// <summary>
        /// メニューの状態判定(設定のペースト)
        /// </summary>
        /// <returns>メニューの状態(true:実行可,false:実行不可)</returns>
        private bool IsMenuPasteSettingEnabled()
        {
			// Paste is allowed only when the clipboard has text and the Unicode text read from it
			// is not empty.
			IDataObject dataObj = Clipboard.GetDataObject();
            if (dataObj != null &&
                dataObj.GetDataPresent(DataFormats.Text))
            {
                // 文字列が取得できた場合
                string text = (string)dataObj.GetData(DataFormats.UnicodeText);
                if(!String.IsNullOrEmpty(text))
                {
                    // 空でない場合は実行可
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// メニューの状態判定(設定の削除)
        /// </summary>
        /// <returns>メニューの状態(true:実行可,false:実行不可)</returns>
        private bool IsMenuDeleteSettingEnabled()
        {
            // Delete is allowed whenever the grid reports at least one selected row.
            List<int> selRowList = this.grdDeviceReplace.SelectedRows;

            // 行選択があれば実行可
            return (selRowList.Count > 0);
        }

        /// <summary>
        /// 設定のコピーの内容実行
        /// </summary>
        private void MenuCopySetting()
        {
            // 処理実行可能チェック
            if (!this.IsMenuCopySettingEnabled())
            {
                // 処理不可の場合はおわり
                return;
            }

            // 選択セルの文字列を取得
            string[][] copyTextArray = this.GetSelectedCellText();

            // クリップボード用の文字列に編集
            String clipData = AppUtil.GetClipboardDataText(copyTextArray);
            // Clipboard.SetData can throw ExternalException when the clipboard cannot be opened.
            // The copy then ends silently and the toolbar is not redrawn.
            bool setDataFlag = false;
            try
            {
                // コピー用に編集した文字列をクリップボードに格納
                Clipboard.SetData(DataFormats.Text, clipData);
                setDataFlag = true;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // クリップボードにデータを格納できない場合はメッセージ表示を行わない
            }

            // データが格納できなかった場合は終了
            if (!setDataFlag)
            {
                return;
            }

            // ボタン状態の再描画
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// 設定の貼り付けの内容実行
        /// </summary>
        private void MenuPasteSetting()
        {
            // 処理実行可能チェック
            if (!this.IsMenuPasteSettingEnabled())
            {
                // 処理不可の場合はおわり
                return;
            }

            // Focusing the grid commits an open cell edit before the paste writes to the model.
            if (this.grdDeviceReplace.Editor != null)
            {
                 this.grdDeviceReplace.Focus();
            }

			IDataObject dataObj = Clipboard.GetDataObject();
            if (dataObj == null ||
                !dataObj.GetDataPresent(DataFormats.Text))
            {
                return;
            }

            string text = (String)dataObj.GetData(DataFormats.UnicodeText);
            // The clipboard text is split into rows and columns by AppUtil, then applied from the
            // paste start position the grid reports.
            string[][] pasteTextArray = AppUtil.GetClipboardDataArray(text);
            // A local flag with the same name as the field. PasteSetting sets it, and only then is
            // the field set.
            bool isChanged = false;

            // 貼り付けシーケンスの実行
            DataManagerCheckResult result = this.PasteSetting(pasteTextArray, ref isChanged);

            // 画面再描画
            this.RedrawGrid();

            // 更新フラグチェック
            if (isChanged)
            {
                // 設定変更にチェック
                this.isChanged = true;
            }

            // ボタン状態の再描画
            AppManager.GetInstance().RedrawToolBar();

            // 貼り付け失敗してたらエラーメッセージを表示する
            if (result.IsError && result.ErrorList[0] is PasteSettingCheckError)
            {
                PasteSettingCheckError pasteError = ((PasteSettingCheckError)result.ErrorList[0]);
                this.grdDeviceReplace.Row = pasteError.Row;
                this.grdDeviceReplace.Col = pasteError.Col;
                result.ShowMessageBox(CLASS_CODE, 0);
            }
        }

        /// <summary>
        /// 設定の削除の内容実行
        /// </summary>
        private void MenuDeleteSetting()
        {
            bool hasDeleteData = false;

            // The selected text is used only to tell whether the selection holds any data before
            // asking for confirmation.
            string[][] deleteTextArray = this.GetSelectedCellText();

            // 選択状態を取得
            FlexGridSelectedInfo info = this.grdDeviceReplace.GetSelectedCellInfo();
            List<int> selRowList = info.SelRowList;
            List<int> selColList = info.SelColList;

			// 削除するデータの中にデータがあるか判定
            for (int i = 0; i < selRowList.Count; i++)
            {
                int row = selRowList[i];
                for (int j = 0; j < selColList.Count; j++)
                {
                    int col = selColList[j];

                    // データがあるかを判定
                    if (!string.IsNullOrEmpty(deleteTextArray[i][j]))
                    {
						hasDeleteData = true;
					}
                    deleteTextArray[i][j] = String.Empty;
                }
            }

            // データがなかったらダイアログ表示して終了
            if (!hasDeleteData)
            {
                CtrlError deleteDataError = new DeleteDataNoneError(CLASS_CODE, 0);
                deleteDataError.ShowMessageBox();
                return;
            }

            // データがあったら実際に削除するかの確認
            CtrlError confirmError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.ClearConfirmMessage);
            DialogResult result = confirmError.ShowMessageBox();
            if (result != DialogResult.OK)
            {
                // キャンセルが押されたら何もしない
                return;
            }

            // テキストをリセットして貼り付けシーケンスの実行
            for (int i = 0; i < deleteTextArray.Length; i++)
            {
                for (int j = 0; j < deleteTextArray[i].Length; j++)
                {
                    deleteTextArray[i][j] = String.Empty;
                }
            }
            bool isChanged = false;
            DataManagerCheckResult replaceResult = this.PasteSetting(deleteTextArray, ref isChanged);

            // 画面再描画
            this.RedrawGrid();

            // 更新フラグチェック
            if (isChanged)
            {
                // 設定変更にチェック
                this.isChanged = true;
            }

            // ボタン状態の再描画
            AppManager.GetInstance().RedrawToolBar();

            // 削除失敗してたらエラーメッセージを表示する
            if (replaceResult.IsError && replaceResult.ErrorList[0] is PasteSettingCheckError)
            {
                // A failed clear is reported like a failed paste, with the cursor placed on the
                // cell that failed.
                PasteSettingCheckError pasteError = ((PasteSettingCheckError)replaceResult.ErrorList[0]);
                this.grdDeviceReplace.Row = pasteError.Row;
                this.grdDeviceReplace.Col = pasteError.Col;
                replaceResult.ShowMessageBox(CLASS_CODE, 0);
            }
        }

        /// <summary>
        /// 設定値貼り付け
        /// </summary>
		/// <param name="textArray">貼り付けるテキストの配列</param>
		/// <param name="isDataChanged">設定値変更フラグ</param>
		/// <returns>実行結果</returns>
        private DataManagerCheckResult PasteSetting(string[][] textArray, ref bool isDataChanged)
        {
            // Throw-away editors with the same limits as the grid editors, so pasted text goes
            // through the same key and device checks as typed text.
            CustomDeviceDataTextBox deviceOldCheck = new CustomDeviceDataTextBox();
            deviceOldCheck.MaxLength = 16;

            CustomDeviceDataTextBox deviceNewCheck = new CustomDeviceDataTextBox();
            deviceNewCheck.MaxLength = 16;

            // 表示文字数
            var pointCheck = new CustomCharTextBox();
            pointCheck.MaxLength = 7;

			// 現在設置しているデータ
            DeviceReplaceDetailInfo[] settingArray = this.deviceReplaceInfo.DeviceReplaceDetailInfoArray;

            // 貼り付け開始情報を取得
            FlexGridSelectedInfo selectedInfo = this.grdDeviceReplace.GetSelectedCellInfo();
            List<int> selRowList = selectedInfo.PasteRowList;
            List<int> selColList = selectedInfo.PasteColList;

            // 貼り付け用文字列を取得
            for (int i = 0; i < textArray.Length; i++)
            {
                // Rows past the paste row list are dropped. For example, a 3-row clipboard block
                // with only 2 paste rows writes 2 rows.
                if (i >= selRowList.Count)
                {
                    break;
                }
                int row = selRowList[i];
                int index = row - grdDeviceReplace.Rows.Fixed;
                // Rows below the last model slot end the paste, so a block near the bottom is cut
                // off.
                if (index < 0 || index >= settingArray.Length)
                {
                    // 貼り付け可能な行数より大きくなったら貼り付け終了
                    break;
                }
              
                for (int j = 0; j < textArray[i].Length; j++)
                {
                    if (j >= selColList.Count)
                    {
                        break;
                    }
                    int col = selColList[j];
                    string text = textArray[i][j];

                    // 設定値
                    DeviceReplaceDetailInfo settingInfo = settingArray[index];
                    // Pasting empty text into a row with no detail object makes no change and does
                    // not create an empty object.
                    if (settingInfo == null && text == string.Empty)
                    {
                        // 設定値が作られておらず、貼り付ける文字列が空だったら設定値作らない
                        continue;
                    }
                    else if (settingInfo == null)
                    {
                        settingInfo = new DeviceReplaceDetailInfo();
                    }
                    DeviceReplaceDetailInfo oldInfo = (DeviceReplaceDetailInfo)settingInfo.Clone();

                    // 編集列ごとに貼り付け処理か削除処理を行う
                    if (col == 1)
                    {
                        // 置き換え元デバイス
                        // 元データが空でかつ貼り付け文字列が空なら同値なのでスルー
                        if (settingInfo.StrDeviceOld == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        // エラー文言定義
                        string errorText = Resources.PasteSettingDeviceReplaceGridColDeviceOldText;

                        // 最大文字数
                        int maxLength = 16;

                        // キーチェック
                        if (!deviceOldCheck.KeyCheck(text))
                        {
                            string errorMessage = string.Format(Resources.PasteSettingKeyCheckErrorFormat, errorText);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // 文字数チェック
                        if (DataManager.GetDeviceText(text).Length > maxLength)
                        {
                            string errorMessage = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, errorText, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // デバイスチェック
                        AppCheckResult checkResult = deviceOldCheck.CheckText(text);
                        if (checkResult.IsError)
                        {
                            String errorMessage = Resources.PasteSettingDeviceDataCheckErrorMessage;
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        settingInfo.StrDeviceOld = DataManager.GetDeviceText(text);
                        isDataChanged = true;
                    }
                    else if (col == 2)
                    {
                        // 置き換え先デバイス
                        // 元データが空でかつ貼り付け文字列が空なら同値なのでスルー
                        if (settingInfo.StrDeviceNew == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        // エラー文言定義
                        string errorText = Resources.PasteSettingDeviceReplaceGridColDeviceNewText;

                        // 最大文字数
                        int maxLength = 16;

                        // キーチェック
                        if (!deviceNewCheck.KeyCheck(text))
                        {
                            string errorMessage = string.Format(Resources.PasteSettingKeyCheckErrorFormat, errorText);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // 文字数チェック
                        if (DataManager.GetDeviceText(text).Length > maxLength)
                        {
                            string errorMessage = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, errorText, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // デバイスチェック
                        AppCheckResult checkResult = deviceNewCheck.CheckText(text);
                        if (checkResult.IsError)
                        {
                            String errorMessage = Resources.PasteSettingDeviceDataCheckErrorMessage;
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        settingInfo.StrDeviceNew = DataManager.GetDeviceText(text);
                        isDataChanged = true;
                    }
                    else if (col == 3)
                    {
                        // 表示文字数
                        if (settingInfo.StrPoint == string.Empty && text == string.Empty)
                        {
                            continue;
                        }

                        // エラー文言定義
                        string errorText = Resources.PasteSettingDeviceReplaceGridColPointText;

                        // 最大文字数
                        int maxLength = 7;

                        // キーチェック
                        if (!pointCheck.KeyCheck(text))
                        {
                            string errorMessage = string.Format(Resources.PasteSettingKeyCheckErrorFormat, errorText);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // 全角チェック
                        if (AppUtil.GetTextBytesLength(text) > maxLength)
                        {
                            string errorMessage = string.Format(Resources.PasteSettingTextMaxLengthCheckErrorFormat, errorText, maxLength);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        // デバイスデータチェック
                        AppCheckResult checkResult = pointCheck.CheckText(text);
                        if (checkResult.IsError)
                        {
                            // For the point count, the first check error's title is used as the
                            // paste error message instead of a resource text.
                            string contextItemName = checkResult.ErrorList[0].ErrorTitle;
                            return new DataManagerCheckResult(new PasteSettingCheckError(contextItemName, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        settingInfo.StrPoint = text;
                        isDataChanged = true;
                    }
                    else if (col == 4)
                    {
                        // 表示形式
                        if (settingInfo.PointType == PointType.None && text == string.Empty)
                        {
                            continue;
                        }

                        // エラー文言定義
                        string errorText = Resources.PasteSettingDeviceReplaceGridColPointTypeText;
                        
                        // コンボボックス判定
                        SortedList<SByte,String> sortedList = new SortedList<SByte,String>();
						sortedList.Add((sbyte)0, Resources.PointTypeNoneText);
						sortedList.Add((sbyte)1, Resources.PointTypeDecText);
						sortedList.Add((sbyte)2, Resources.PointTypeHexText);
                        int mapIndex = sortedList.IndexOfValue(text);

                        if (mapIndex == -1)
                        {
                            string errorMessage = string.Format(Resources.PasteSettingComboBoxCheckErrorFormat, errorText);
                            return new DataManagerCheckResult(new PasteSettingCheckError(errorMessage, row, col, new DataManagerErrorCode(CLASS_CODE, 0)));
                        }

                        settingInfo.PointType = (PointType)(int)sortedList.Keys[mapIndex];
                        isDataChanged = true;
                    }

                    // 初期値のままの項目は削除しておく
                    if (string.IsNullOrEmpty(settingInfo.StrDeviceOld) &&
                        string.IsNullOrEmpty(settingInfo.StrDeviceNew) &&
                        string.IsNullOrEmpty(settingInfo.StrPoint) &&
                        settingInfo.PointType == PointType.None)
                    {
                        settingInfo = null;
                    }

                    // 設定値に格納
                    settingArray[index] = settingInfo;
                }
            }

            // An empty result means every cell was applied, or had nothing to change.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// テキストボックスの選択領域判定
        /// </summary>
		/// <returns>テキスト配列</returns>
		public string[][] GetSelectedCellText()
        {
            // Display texts for the format keys, used to turn a format cell into text that
            // PasteSetting can read back.
            SortedList<SByte, String> pointTypeMap = new SortedList<SByte, String>();
            pointTypeMap.Add(0, Resources.PointTypeNoneText);
            pointTypeMap.Add(1, Resources.PointTypeDecText);
            pointTypeMap.Add(2, Resources.PointTypeHexText);

            FlexGridSelectedInfo info = this.grdDeviceReplace.GetSelectedCellInfo();
            List<int> selRowList = info.SelRowList;
            List<int> selColList = info.SelColList;

            // One string per selected cell, in selection order. Cells outside columns 1 to 4, such
            // as the number column, stay empty.
            string[][] textArray = new string[selRowList.Count][];

            // コピー用に選択領域文字列を編集
            for (int i = 0; i < selRowList.Count; i++)
            {
                int row = selRowList[i];
                textArray[i] = new string[selColList.Count];
                for (int j = 0; j < selColList.Count; j++)
                {
                    int col = selColList[j];

                    // まず空を設定
                    textArray[i][j] = string.Empty;

                    // テキストに格納する文言の判定
                    string strData = string.Empty;
                    if (this.grdDeviceReplace.GetValue(row, col) != null)
                    {
						strData = this.grdDeviceReplace.GetValue(row, col).ToString();
					}

                    if (col == 1)
                    {
                        textArray[i][j] = strData;
                    }
                    else if(col == 2)
                    {
                        textArray[i][j] = strData;
                    }
                    else if (col == 3)
                    {
                        textArray[i][j] = strData;
                    }
                    else if (col == 4)
                    {
                        SByte i1;
                        // A format value that parses as an SByte key in the map becomes its
                        // display text. Any other value leaves the cell empty.
                        bool isInt32 = SByte.TryParse(strData, out i1);
                        if (isInt32 && pointTypeMap.ContainsKey(i1))
                        {
                            textArray[i][j] = pointTypeMap[i1];
                        }
                    }
                }
            }

            return textArray;
        }

		#endregion

		#endregion

		#endregion
	}
}
