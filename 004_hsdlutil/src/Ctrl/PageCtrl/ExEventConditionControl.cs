/*
 * Shows the extended trigger conditions of the current setting index in a grid and lets the user
 * edit, delete, reorder, copy, paste and compact them. All data lives in DataManager's
 * SettingData.ExEventSettingDataArray[SettingIndex].ExEventConditionDataArray, and each grid row
 * maps to array index row - Rows.Fixed. EnterPage calls StartChange and then redraws. LeavePage
 * runs the required check, the consistency check, OptimizeDeviceData and Commit, and cancels the
 * leave if any of them fails. Each handler that changes data writes to the array, sets _isChanged
 * and calls RedrawGrid, which also refreshes the buttons. Copy and paste share
 * AppManager.CopyDataInfo with the toolbar.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
	/// <summary>拡張トリガ条件コントロール</summary>
	public class ExEventConditionControl : PageControl
	{
		#region メンバ定数

		/// <summary>クラスコード</summary>
		private const ushort CLASS_CODE = 1286;

		#endregion

		#region メンバ変数

		/// <summary>グリッドロックフラグ</summary>
		private bool gridLock = false;

		#endregion

		#region コンストラクタ

		/// <summary>R3015対応　拡張トリガ条件　コンストラクタ</summary>
		public ExEventConditionControl()
		{
			// Builds the designer controls first; the grid settings below overwrite values the
			// designer set, such as ItemName.
			this.InitializeComponent();

			// CheckRequired puts this name into the DataRequiredError it raises when no condition
			// is registered.
			this.grdEventConditionList.ItemName               = Properties.Resources.ExEventConditionControlGrdEventConditionListItemName;

			// Column 6 is the column that RedrawGrid fills with the comma-joined current-value
			// device names. It is listed here before InitializeControl runs.
			this.grdEventConditionList.ExtentColList = new List<int> { 6 };

			// Runs only after ItemName and ExtentColList are assigned, so the grid initialises
			// with both values in place.
			this.grdEventConditionList.InitializeControl();
		}

		#endregion

		#region メソッド

		#region ページメソッド

		/// <summary>ページ入場処理</summary>
		public override void EnterPage()
		{
			base.EnterPage();

			// 起動中に編集できないよう、スレッドフラグを取る
			DataManager dataManager = DataManager.GetInstance();
			// On a successful leave, LeavePage later calls Commit on the same DataManager.
			dataManager.StartChange();

			// グリッドの再表示
			this.RedrawGrid();

			// コントロールの再表示
			this.RedrawControls(null);

			// Reset after the redraws so the page always starts as unchanged when entered.
			this._isChanged = false;
		}

		/// <summary>ページ退場可否サーバークライアント共通メソッド</summary>
		/// <param name="isCanceled">使用しません</param>
		/// <param name="isRequiredCheck">入力必須チェック結果</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			base.LeavePage(ref isCanceled, isRequiredCheck);

			//入力必須チェック
			AppCheckResult requiredCheckResult = this.CheckRequired();
			// CheckRequired always runs, but its error blocks leaving only when the caller asks
			// for the required check. The method sets isCanceled even though its doc says the
			// parameter is unused.
			if (isRequiredCheck && requiredCheckResult.IsError) {

				//入力必須エラー時のメッセージを取得する
				requiredCheckResult.ShowMessageBox(CLASS_CODE, (ushort)0);
				isCanceled = true;
				return;
			}

			// チェック処理
			if (!this.CheckConsistency()) {
				// Runs whether or not the required check was requested; CheckConsistency has
				// already shown its own message box when it returns false.
				isCanceled = true;
				return;
			}

			// 拡張トリガ条件のデータ圧縮を行う
			DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

			// データ更新のコミットを行う
			try {
				DataManager dataManager = DataManager.GetInstance();
				// If Commit throws AppException, the message is shown and the leave is cancelled.
				// The data optimization done just above is not undone.
				dataManager.Commit();
			}
			catch (AppException exc) {
				exc.ShowMessageBox(CLASS_CODE, (ushort)0);
				isCanceled = true;
			}
		}

		/// <summary>入力必須をチェックする</summary>
		/// <returns>入力必須結果のエラー情報</returns>
		private AppCheckResult CheckRequired()
		{
			List<AppError> requiredErrorList = new List<AppError>();

			// A disabled grid never produces a required error.
			if (this.grdEventConditionList.Enabled) {

				int index = this._settingControl.SettingIndex;
				DataManager dataManager = DataManager.GetInstance();
				// Counts only the non-null slots. For example, [null, A, null] gives 1, so no
				// error is added; an all-null array gives 0 and adds one error.
				int count = Array.FindAll(dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray,
										  exEventConditionData => exEventConditionData != null)
							.Length;

				//1件以上あります
				if (count == 0) {
					requiredErrorList.Add(new DataRequiredError(CLASS_CODE,
																0,
																this.grdEventConditionList.ItemName));
					
				}
			}
			// The result holds either no errors or a single DataRequiredError.
			return new AppCheckResult(requiredErrorList);
		}

		/// <summary>整合性チェック</summary>
		/// <returns>整合性チェック結果</returns>
		public bool CheckConsistency()
		{

			int index = this._settingControl.SettingIndex;
			DataManager dataManager = DataManager.GetInstance();
			ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;

			// Checks word points across the whole array at once, not one row at a time.
			DataManagerCheckResult devCheckResult = DataManager.CheckExEventConditionWordPoins(dataArray);
			if (devCheckResult.IsError) {
				devCheckResult.ShowMessageBox(CLASS_CODE, (ushort)0);
				// The message box is shown here, so callers only need to stop on false.
				return false;
			}
			
			return true;
		}

		#endregion

		#region コントロールメソッド

		/// <summary>コントロールの再表示</summary>
		private void RedrawControls(object sender)
		{
			//なし
		}

		#endregion

		#region グリッドメソッド

		/// <summary>グリッドの再表示</summary>
		private void RedrawGrid()
		{

			Cursor prevCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			this.grdEventConditionList.Redraw = false;
			// Sets the wait cursor and stops grid painting, then lets pending messages run so the
			// cursor change shows before the loop starts.
			Application.DoEvents();

			try{
				int index = this._settingControl.SettingIndex;
				DataManager dataManager = DataManager.GetInstance();
				ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;

				for (int i = 0; i < dataArray.Length; i++)
				{
					// Grid rows start after the fixed header rows. For example, with one fixed
					// row, array index 0 goes to grid row 1.
					int row = i + this.grdEventConditionList.Rows.Fixed;
					if (dataArray[i] == null)
					{
						// Row numbers are 1-based and padded to five digits, so index 41 shows as
						// "00042". Empty slots still get a number so every row stays numbered.
						string strNo = String.Format("{0:d5}", i + 1);
						this.grdEventConditionList.SetValue(row, 0, strNo);
						// Blanks columns 1 to 6 so text from an earlier display does not remain
						// after a slot becomes empty.
						this.grdEventConditionList.SetValue(row, 1, "");
						this.grdEventConditionList.SetValue(row, 2, "");
						this.grdEventConditionList.SetValue(row, 3, "");
						this.grdEventConditionList.SetValue(row, 4, "");
						this.grdEventConditionList.SetValue(row, 5, "");
						this.grdEventConditionList.SetValue(row, 6, "");
					}
					else
					{
						string strNo = String.Format("{0:d5}", i + 1);
						this.grdEventConditionList.SetValue(row, 0, strNo);
						this.grdEventConditionList.SetValue(row, 1, dataArray[i].EventName);
						// Columns 2 and 4 hold the formatted condition text of the two monitoring
						// entries, and columns 3 and 5 hold their comments.
						this.grdEventConditionList.SetValue(row, 2, this.GetExEventConditionMonitoringDataText(dataArray[i].MonitoringData1));
						this.grdEventConditionList.SetValue(row, 3, dataArray[i].MonitoringData1.Comment);
						this.grdEventConditionList.SetValue(row, 4, this.GetExEventConditionMonitoringDataText(dataArray[i].MonitoringData2));
						this.grdEventConditionList.SetValue(row, 5, dataArray[i].MonitoringData2.Comment);
						this.grdEventConditionList.SetValue(row, 6, this.GetExEventConditionCurrentValueDataText(dataArray[i].CurrentValueDataArray));
					}
				}

				// Called inside the try so button states follow the data just drawn.
				this.RedrawButtons();

			}finally{
				// Runs even if drawing throws, so the grid always paints again and the cursor is
				// restored.
				this.grdEventConditionList.Redraw = true;
				this.Cursor = prevCursor;
			}
		}

		/// <summary>条件式情報文字列の取得</summary>
		/// <returns>取得した条件式情報の文字列</returns>
		private string GetExEventConditionMonitoringDataText(ExEventConditionMonitoringData monitoringData)
		{

			// The start device string is used both as the displayed name and as the key for
			// looking up the device type.
			string deviceDataName = monitoringData.DeviceData.StrDeviceStart;

			// Both text tables are rebuilt on every call and map enum values to resource strings.
			SortedList<BitValueType, string> dicBitValueTypeText = new SortedList<BitValueType, string>();
			dicBitValueTypeText.Add(BitValueType.None, Properties.Resources.BitValueTypeNoneText);
			dicBitValueTypeText.Add(BitValueType.On, Properties.Resources.BitValueTypeOnText);
			dicBitValueTypeText.Add(BitValueType.Off, Properties.Resources.BitValueTypeOffText);

			// 条件式と比較条件の名称
			SortedList<CompareConditionType, string> dicCompareConditionText = new SortedList<CompareConditionType, string>();
			dicCompareConditionText.Add(CompareConditionType.Equal, Properties.Resources.CompareConditionTypeEqualText);
			dicCompareConditionText.Add(CompareConditionType.NotEqual, Properties.Resources.CompareConditionTypeNotEqualText);
			dicCompareConditionText.Add(CompareConditionType.GreaterThanOrEqual, Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
			dicCompareConditionText.Add(CompareConditionType.GreaterThan, Properties.Resources.CompareConditionTypeGreaterThanText);
			dicCompareConditionText.Add(CompareConditionType.LessThanOrEqual, Properties.Resources.CompareConditionTypeLessThanOrEqualText);
			dicCompareConditionText.Add(CompareConditionType.LessThan, Properties.Resources.CompareConditionTypeLessThanText);
			dicCompareConditionText.Add(CompareConditionType.ValueChanged, Properties.Resources.CompareConditionTypeValueChangedText);

			ExDeviceInfo exDeivceInfo = DataManager.GetExDeviceInfo(deviceDataName, ExEventDeviceType.Monitoring);
			// Bit devices only produce text for Equal and NotEqual; any other combination falls
			// through and returns an empty string.
			if(exDeivceInfo.DeviceType == DeviceType.Bit){
				// ビットデバイス

				switch(monitoringData.CompareConditionType){
					case CompareConditionType.Equal:
					case CompareConditionType.NotEqual:
						// 一致を読み出す場合
						return (String.Format("{0}{1}{2}", deviceDataName, dicCompareConditionText[monitoringData.CompareConditionType], dicBitValueTypeText[monitoringData.BitValueType]));
				}

			} else {
				//ワードデバイス
				switch(monitoringData.CompareConditionType){
					case CompareConditionType.Equal:
					case CompareConditionType.NotEqual:
					case CompareConditionType.GreaterThanOrEqual:
					case CompareConditionType.GreaterThan:
					case CompareConditionType.LessThanOrEqual:
					case CompareConditionType.LessThan:
						// Word comparisons show device name, condition text and WordValue run
						// together.
						return (String.Format("{0}{1}{2}", deviceDataName, dicCompareConditionText[monitoringData.CompareConditionType], monitoringData.WordValue));
					case CompareConditionType.ValueChanged:
						// ValueChanged has no comparison value, so the condition text goes in
						// parentheses after the device name.
						return (String.Format("{0}({1})", deviceDataName, dicCompareConditionText[monitoringData.CompareConditionType]));
				}
			}

			//上記のいずれにも合致しない場合
			return "";

		}

		/// <summary>現在値情報文字列の取得</summary>
		/// <returns>取得した現在値情報の文字列</returns>
		private string GetExEventConditionCurrentValueDataText(ExEventConditionCurrentValueData[] currentValueDataArray)
		{

			StringBuilder returnStr = new StringBuilder();
			// Joins the device names of the non-null entries with ", ", skipping null entries.
			foreach(ExEventConditionCurrentValueData currentValueData in currentValueDataArray){
				if(currentValueData != null){
					// A separator is added only once the builder already holds text, so the first
					// name has none before it.
					if(!String.IsNullOrEmpty(returnStr.ToString())){
						returnStr.Append(", ");
					}
					returnStr.Append(currentValueData.DeviceData.StrDeviceStart);
				}
			}

			//現在値情報が１件も存在していない場合
			if(String.IsNullOrEmpty(returnStr.ToString())){
				// A single "-" stands in when no entry is present.
				returnStr.Append("-");
			}
			return returnStr.ToString();

		}

		/// <summary>ボタンの再表示</summary>
		private void RedrawButtons()
		{
			// SetGridSelectedRows sets gridLock while it changes the selection, so selection
			// events during that update skip recalculating the buttons.
			if (this.gridLock)
			{
				return;
			}

			int index = this._settingControl.SettingIndex;
			DataManager dataManager = DataManager.GetInstance();
			ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;

			int row = this.grdEventConditionList.SelectedTopRow - this.grdEventConditionList.Rows.Fixed;

			List<int> selectedRowList = this.grdEventConditionList.SelectedRows;
			// Edit needs exactly one selected row whose top row lies inside the array.
			this.btnEdit.Enabled = (selectedRowList.Count == 1 && row >= 0 && row < dataArray.Length);
			// Delete, Up and Down start enabled for any non-empty selection; the loop below turns
			// them off.
			this.btnDelete.Enabled = (selectedRowList.Count > 0);
			this.btnUp.Enabled = (selectedRowList.Count > 0);
			this.btnDown.Enabled = (selectedRowList.Count > 0);
			for (int i = 0; i < selectedRowList.Count; i++)
			{
				int rowIndex = selectedRowList[i] - this.grdEventConditionList.Rows.Fixed;
				if (rowIndex < 0 || rowIndex >= dataArray.Length)
				{
					this.btnDelete.Enabled = false;
				}
				////1行目は移動不可 or 最終行は移動不可
				if (rowIndex < 1 || rowIndex >= dataArray.Length)
				{
					// Up turns off if any selected row is the first data row. For example,
					// selected indices {0, 3} disable Up for the whole selection.
					this.btnUp.Enabled = false;
				}
				if (rowIndex < 0 || rowIndex >= dataArray.Length - 1)
				{
					// Down turns off if any selected row is the last array index.
					this.btnDown.Enabled = false;
				}
			}
		}

		#endregion
		#endregion

		#region イベントハンドラ

		#region ボタンイベントハンドラ

		/// <summary>編集ボタンクリックイベントハンドラ</summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Clears the clipboard info so paste is disabled after an edit, and redraws the
			// toolbar to show that.
			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();

			// The top selected row is used; RedrawButtons enables Edit only for one selected row
			// inside the array.
			int row = this.grdEventConditionList.SelectedTopRow - this.grdEventConditionList.Rows.Fixed;


			using (ExEventConditionForm frm = new ExEventConditionForm()) {
				DataManager dataManager = DataManager.GetInstance();
				frm.SettingType = this._settingControl.SettingType;
				frm.SettingIndex = this._settingControl.SettingIndex;
				ExEventConditionData data = dataManager.SettingData.ExEventSettingDataArray[this._settingControl.SettingIndex].ExEventConditionDataArray[row];

				if (data != null){
					// The form gets a clone, so cancelling leaves the stored entry untouched. An
					// empty slot passes nothing to the form.
					frm.ExEventConditionData = data.Clone() as ExEventConditionData;
				}

				if (frm.ShowDialog() == DialogResult.OK) {
					this._isChanged = true;
					// On OK, the form's result replaces the slot at the same index.
					dataManager.SettingData.ExEventSettingDataArray[this._settingControl.SettingIndex].ExEventConditionDataArray[row] = frm.ExEventConditionData;
					this.RedrawGrid();
				}
			}
		}

		/// <summary>削除ボタンクリックイベントハンドラ</summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			DataManager dataManager = DataManager.GetInstance();
			List<int> rowList	    = this.grdEventConditionList.SelectedRows;
			int index 			    = this._settingControl.SettingIndex;

			//削除未登録
			int count = 0;
			// Counts the non-null entries among the selected rows; if all are empty, an error is
			// shown and nothing is deleted.
			for (int i = 0; i < rowList.Count; i++) {
				int row = rowList[i] - this.grdEventConditionList.Rows.Fixed;
				ExEventConditionData data = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray[row];
				if(data != null) {
					count++;
				}
			}
			if(count == 0){
				CtrlError unComfirmationMessageError = new DeleteDataNoneError(CLASS_CODE, 0);
				unComfirmationMessageError.ShowMessageBox();
				return;
			}

			CtrlError confirmationMessageError = new CtrlError(GuiIconIdType.Question,
															CLASS_CODE,
															(ushort)0,
															Properties.Resources.DeleteConfirmMessage);
			// Deletion goes ahead only when the confirmation returns OK.
			DialogResult result = confirmationMessageError.ShowMessageBox();
			if (result != DialogResult.OK) {
				return;
			}

			for (int i = 0; i < rowList.Count; i++) {
				int row = rowList[i] - this.grdEventConditionList.Rows.Fixed;
				// Slots are set to null instead of removed, so later entries keep their indices
				// and row numbers.
				dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray[row] = null;
			}

			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();
			this._isChanged = true;
			this.RedrawGrid();
		}

		/// <summary>上に移動ボタンクリックイベントハンドラ</summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			List<int> rowList = this.grdEventConditionList.SelectedRows;
			// Walks the selection from first to last. With ascending indices 2 and 3, index 2
			// swaps with 1 first, then 3 with 2, so the block moves up intact. RedrawButtons keeps
			// index 0 out of the selection when Up is enabled.
			for (int i = 0; i < rowList.Count; i++)
			{
				int index = this._settingControl.SettingIndex;
				int row = rowList[i] - this.grdEventConditionList.Rows.Fixed;
				DataManager dataManager = DataManager.GetInstance();
				ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;

				AppUtil.Swap<ExEventConditionData>(ref dataArray[row], ref dataArray[row - 1]);
				// Updates the selection list in place so the same entries can be selected again
				// after the move.
				rowList[i] = rowList[i] - 1;
			}

			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();
			this.RedrawGrid();
			this._isChanged = true;

			// Selects the moved rows again after the redraw, then refreshes the buttons for the
			// new positions.
			this.SetGridSelectedRows(rowList);
			this.RedrawButtons();
		}

		/// <summary>下に移動ボタンクリックイベントハンドラ</summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			List<int> rowList = this.grdEventConditionList.SelectedRows;
			// Walks backwards so a block of rows moves down without one swap overwriting the next.
			for (int i = rowList.Count - 1; i >= 0; i--)
			{
				int index = this._settingControl.SettingIndex;
				int row = rowList[i] - this.grdEventConditionList.Rows.Fixed;
				DataManager dataManager = DataManager.GetInstance();
				ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;

				AppUtil.Swap<ExEventConditionData>(ref dataArray[row], ref dataArray[row + 1]);
				rowList[i] = rowList[i] + 1;
			}

			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();
			this.RedrawGrid();
			this._isChanged = true;

			this.SetGridSelectedRows(rowList);
			this.RedrawButtons();
		}

		#endregion

		#region グリッドイベントハンドラ

		/// <summary>表ポイント移動後イベント</summary>
		private void grdEventConditionList_SelChange(object sender, EventArgs e)
		{
			this.RedrawButtons();

		}
		#endregion

		#region メニュークリックイベントハンドラ

		/// <summary>この設定をコピーメニューの動作可否</summary>
		/// <returns>動作可能な場合はtrue、そうでない場合はfalse</returns>
		public override bool IsMenuCopySettingEnabled()
		{
			return true;
		}

		/// <summary>この設定をペーストメニューの動作可否</summary>
		/// <returns>動作可能な場合はtrue、そうでない場合はfalse</returns>
		public override bool IsMenuPasteSettingEnabled()
		{
			CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
			if (copyDataInfo == null) {
				return false;
			}

			// Paste is allowed only for data copied from a control and grid with the same names,
			// and only while CopyData is not null.
			if (copyDataInfo.ClassName != this.Name){
				return false;
			}

			if (copyDataInfo.GridName != this.grdEventConditionList.Name) {
				return false;
			}

			if (copyDataInfo.CopyData == null){
				return false;
			}
			return true;
		}

		/// <summary>上位設定にコピーメニューの動作可否</summary>
		/// <returns>動作可能な場合はtrue、そうでない場合はfalse</returns>
		public override bool IsMenuUpperSettingEnabled()
		{
			return true;
		}

		/// <summary>この設定をコピー</summary>
		public override void MenuCopySetting()
		{
			if (!IsMenuCopySettingEnabled()) {
				return;
			}
			CopyDataInfo copyDataInfo = new CopyDataInfo();
			copyDataInfo.ClassName = this.Name;
			copyDataInfo.GridName = this.grdEventConditionList.Name;
			// Collects the entries of the selected rows in selection order, empty slots included.
			// These are references, not clones.
			List<ExEventConditionData> dataList  = new List<ExEventConditionData>();
			int index = this._settingControl.SettingIndex;
			DataManager dataManager = DataManager.GetInstance();
			ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;
			List<int> rowList = this.grdEventConditionList.SelectedRows;
			for (int i = 0; i < rowList.Count; i++) {
				int row = rowList[i] - this.grdEventConditionList.Rows.Fixed;
				dataList.Add(dataArray[row]);
			}
			copyDataInfo.CopyData = dataList;
			// RowList keeps grid row numbers; MenuPasteSetting compares them with its target grid
			// rows.
			copyDataInfo.RowList = rowList;
			AppManager.GetInstance().CopyDataInfo = copyDataInfo;

			AppManager.GetInstance().RedrawToolBar();
		}

		/// <summary>この設定をペースト</summary>
		public override void MenuPasteSetting()
		{
			if (!IsMenuPasteSettingEnabled()){
				return;
			}

			int index = this._settingControl.SettingIndex;
			DataManager dataManager = DataManager.GetInstance();
			ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;
			DeviceData[] parameterConstDataArray = DataManager.GetDeviceDataArray(this._settingControl.SettingType,
																				  this._settingControl.SettingIndex);
			DeviceData[] copyParameterConstDataArray = new DeviceData[parameterConstDataArray.Length];
			Array.Copy(parameterConstDataArray, copyParameterConstDataArray, parameterConstDataArray.Length);

			CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
			List<ExEventConditionData> dataList = (List<ExEventConditionData>)copyDataInfo.CopyData;
			for (int i = 0; i < dataList.Count; i++) {
				// Pasted entries go into consecutive slots starting at the top selected row, and
				// entries past the array end are dropped. For example, with length 5, top index 3
				// and 3 copied entries, indices 3 and 4 are written and the third entry is
				// skipped.
				int row = i + (this.grdEventConditionList.SelectedTopRow - this.grdEventConditionList.Rows.Fixed);
				if (row < dataArray.Length) {
					dataArray[row] = dataList[i];
				}
			}
			dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray = dataArray;

			// Both the grid row here and RowList use grid row numbers. If any target row was also
			// a copied row, CopyData is cleared, which disables any further paste.
			for (int i = 0; i < dataList.Count; i++) {
				int row = i + this.grdEventConditionList.SelectedTopRow;
				if (copyDataInfo.RowList.Contains(row)) {
					copyDataInfo.CopyData = null;
				}
			}

			this.RedrawGrid();

			this._isChanged = true;

			this.RedrawButtons();

			AppManager.GetInstance().RedrawToolBar();

		}

		/// <summary>上位設定にコピー</summary>
		public override void MenuUpperSetting()
		{
			if (!IsMenuUpperSettingEnabled()) {
				return;
			}

			int index = this._settingControl.SettingIndex;
			DataManager dataManager = DataManager.GetInstance();
			ExEventConditionData[] dataArray = dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray;
			// Compacts the entries by moving the non-null ones to the front in order and leaving
			// the nulls at the end of an array of the same length. For example, [A, null, B]
			// becomes [A, B, null].
			ExEventConditionData[] newDataArray = new ExEventConditionData[dataArray.Length];
			int j = 0;
			for (int i = 0; i < dataArray.Length; i++) {
				if (dataArray[i] != null) {
					newDataArray[j] = dataArray[i];
					j++;
				}
			}
			dataManager.SettingData.ExEventSettingDataArray[index].ExEventConditionDataArray = newDataArray;

			AppManager.GetInstance().CopyDataInfo = null;
			AppManager.GetInstance().RedrawToolBar();
			this.RedrawGrid();
			this._isChanged = true;
			// Moves the cursor to the first data row after the compaction.
			this.grdEventConditionList.Row = this.grdEventConditionList.Rows.Fixed;
			this.RedrawButtons();
			AppManager.GetInstance().RedrawToolBar();
		}

		/// <summary>最新状態に更新</summary>
		public override void MenuRedraw()
		{
			this.RedrawGrid();
		}

		#endregion

		#region ラベルイベントハンドラ
		//ラベルイベントハンドラなし
		#endregion

		#region その他イベントハンドラ

		/// <summary>拡張トリガ条件ダブルクリックイベントハンドラ</summary>
		private void grdEventConditionList_DoubleClick(object sender, EventArgs e)
		{

			//行ヘッダで、ダブルクリックが発生した場合
			if(e is MouseEventArgs && this.grdEventConditionList.IsRowHeader(((MouseEventArgs)e).Y)){
				return;
			}
			// Double-click edits only when the Edit button would allow it, so it keeps the same
			// single-row guard.
			if(this.btnEdit.Visible && this.btnEdit.Enabled){
				this.btnEdit_Click(sender, e);
			}
		}

		/// <summary>拡張トリガ条件キー押下イベントハンドラ</summary>
		private void grdEventConditionList_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete goes through the button's own state. Ctrl+C and Ctrl+V work only when Control
			// is the sole modifier.
			if (e.KeyCode == Keys.Delete) {
				if(this.btnDelete.Visible && this.btnDelete.Enabled){
					this.btnDelete_Click(sender, e);
				}
			} else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
				if (this.IsMenuCopySettingEnabled()) {
					this.MenuCopySetting();
				}
			} else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
				if (this.IsMenuPasteSettingEnabled()) {
					this.MenuPasteSetting();
				}
			}
		}

		/// <summary>コンテキストメニュー　開くイベントハンドラ </summary>
		private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
			this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
			// Each menu item mirrors the same check its click handler uses.
			this.contextMenuDelete.Enabled = (this.btnDelete.Visible && this.btnDelete.Enabled);

		}

		/// <summary>コンテキストメニュー　拡張トリガ条件をコピー イベントハンドラ </summary>
		private void contextMenuCopySetting_Click(object sender, EventArgs e)
		{
			if (this.IsMenuCopySettingEnabled()) {
				this.MenuCopySetting();
				AppManager.GetInstance().RedrawToolBar();
			}
		}

		/// <summary>コンテキストメニュー　拡張トリガ条件をペースト イベントハンドラ </summary>
		private void contextMenuPasteSetting_Click(object sender, EventArgs e)
		{
			if (this.IsMenuPasteSettingEnabled()) {
				this.MenuPasteSetting();
			}
		}

		/// <summary>コンテキストメニュー　拡張トリガ条件を削除 イベントハンドラ </summary>
		private void contextMenuDelete_Click(object sender, EventArgs e)
		{
			if (btnDelete.Visible && btnDelete.Enabled) {
				this.btnDelete_Click(sender, e);
			}
		}

		#endregion

		#region インタフェース

		/// <summary>必須チェック用インタフェース</summary>
		/// <returns>入力必須結果のエラー情報</returns>
		public override AppCheckResult CheckPageRequired()
		{
			// Shares the page's required check with outside callers.
			return this.CheckRequired();
		}

		#endregion

		#endregion

		#region プライベートメソッド

		/// <summary>選択行を設定</summary>
		/// <param name="rowList">行リスト</param>
		private void SetGridSelectedRows(List<int> rowList)
		{
			// Stops RedrawButtons from reacting to selection changes until the finally block runs.
			this.gridLock = true;
			this.grdEventConditionList.Redraw = false;

			try {

				if (rowList.Count > 0) {
					// Moves the cursor to the last listed row first, then the loop sets the
					// Selected flag row by row.
					this.grdEventConditionList.Select(rowList[rowList.Count - 1], 0);
				}

				// Walks 10000 rows after the fixed rows and selects only those in rowList. The
				// designer sets Rows.Count to 10001.
				for (int rowIndex = 0; rowIndex < 10000; rowIndex++) {
					int row = this.grdEventConditionList.Rows.Fixed + rowIndex;
					if (rowList.IndexOf(row) != -1) {
						this.grdEventConditionList.Rows[row].Selected = true;
					} else {
						this.grdEventConditionList.Rows[row].Selected = false;
					}
				}

			} finally {
				// Restored in finally so a failure does not leave the buttons frozen or the grid
				// without painting.
				this.gridLock = false;
				this.grdEventConditionList.Redraw = true;
			}
		}

		#endregion

		#region Windows Form デザイナで生成されたコード
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExEventConditionControl));
			this.lblLoggingEventTitle = new System.Windows.Forms.Label();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.grdEventConditionList = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.grdEventConditionList)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLoggingEventTitle
			// 
			resources.ApplyResources(this.lblLoggingEventTitle, "lblLoggingEventTitle");
			this.lblLoggingEventTitle.Name = "lblLoggingEventTitle";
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
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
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
			// grdEventConditionList
			// 
			this.grdEventConditionList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdEventConditionList.AllowEditing = false;
			this.grdEventConditionList.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
			this.grdEventConditionList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdEventConditionList, "grdEventConditionList");
			this.grdEventConditionList.BackColor = System.Drawing.Color.AliceBlue;
			this.grdEventConditionList.ContextMenuStrip = this.contextMenuStrip;
			this.grdEventConditionList.ExtendLastCol = true;
			this.grdEventConditionList.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.grdEventConditionList.ItemName = GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.grdEventConditionList.Name = "grdEventConditionList";
			this.grdEventConditionList.Rows.Count = 10001;
			this.grdEventConditionList.Rows.DefaultSize = 16;
			this.grdEventConditionList.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdEventConditionList.SelectedCols")));
			this.grdEventConditionList.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdEventConditionList.SelectedRows")));
			this.grdEventConditionList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.grdEventConditionList.StyleInfo = resources.GetString("grdEventConditionList.StyleInfo");
			this.grdEventConditionList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdEventConditionList_KeyDown);
			this.grdEventConditionList.SelChange += new System.EventHandler(this.grdEventConditionList_SelChange);
			this.grdEventConditionList.DoubleClick += new System.EventHandler(this.grdEventConditionList_DoubleClick);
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
			// ExEventConditionControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.grdEventConditionList);
			this.Controls.Add(this.lblLoggingEventTitle);
			resources.ApplyResources(this, "$this");
			this.Name = "ExEventConditionControl";
			((System.ComponentModel.ISupportInitialize)(this.grdEventConditionList)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
		private System.Windows.Forms.Label lblLoggingEventTitle;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnEdit;
		/// <summary>
		/// The designer gives this grid 10001 rows, ListBox selection for multi-row selection, and
		/// no in-cell editing, so every change goes through the buttons, the menus or the edit
		/// form.
		/// </summary>
		private CustomFlexGrid grdEventConditionList;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopySetting;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPasteSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
	}
}
