/*
 * Edits the filter part of one event setting: a filter on/off check box, an execute or not-execute
 * choice, an AND/OR combination and a grid of filter detail records. These live in the shared
 * DataManager setting data, at the index given by the owning setting control. EnterPage loads the
 * controls from that data. The grid buttons, context menu and keyboard shortcuts change the
 * FilterDetailDataArray in place, and LeavePage writes the remaining control values back, runs the
 * consistency checks and commits. With a high-speed interval, only the first four filter records
 * can be edited, copied, pasted or moved. Copy and paste go through the CopyDataInfo held by
 * AppManager, tagged with this control's and grid's names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
  /// <summary>
  /// イベント設定（フィルタ設定）コントロール画面
  /// </summary>
  public partial class EventFilterControl : PageControl
  {
    /// <summary>
    /// Form class code
    /// </summary>
    private const ushort CLASS_CODE = 0x507;
    #region プロパティ
    #endregion

    #region コンストラクタ
    /// <summary>
    /// イベント設定（フィルタ設定）コントロール画面のデフォルトコンストラクタです。
    /// </summary>
    public EventFilterControl()
    {
      InitializeComponent();

      // コントロールの一意名称を設定

      this.cmbCombination.ItemName = Resources.EventFilterControlCmbCombinationItemName;
      // Both item names replace the designer's placeholder text; the combo box name is the one
      // reported by the required-selection error in CheckConsistency.
      this.grdFilterSetting.ItemName = Resources.EventFilterControlGrdFilterSettingItemName;

      // 背景のスタイルを設定
      this.cellStyleEnabled = this.grdFilterSetting.Styles.Add("Enabled");
      // Three row styles are kept for RedrawGrid: Enabled for usable rows while the filter is on,
      // Disabled for rows a high-speed interval excludes while the filter is on, and GridDisabled
      // for every row while the filter is off.
      this.cellStyleEnabled.BackColor = System.Drawing.Color.AliceBlue;
      this.cellStyleDisabled = this.grdFilterSetting.Styles.Add("Disabled");
      this.cellStyleDisabled.BackColor = System.Drawing.Color.LightGray;
      this.cellStyleGridDisabled = this.grdFilterSetting.Styles.Add("GridDisabled");
      this.cellStyleGridDisabled.BackColor = System.Drawing.SystemColors.ControlDark;

      // テーブル登録
      SortedList<int, string> filterCombinationDataMap = new SortedList<int, string>();

      // Keys are the FilterCombinationType values as ints, so IntValue maps directly to and from
      // the enum in EnterPage, LeavePage and CheckConsistency.
      filterCombinationDataMap.Add((int)FilterCombinationType.None, Resources.FilterCombinationTypeNoneText);
      filterCombinationDataMap.Add((int)FilterCombinationType.And, Resources.FilterCombinationTypeAndText);
      filterCombinationDataMap.Add((int)FilterCombinationType.Or, Resources.FilterCombinationTypeOrText);

      this.cmbCombination.DataMap = filterCombinationDataMap;
      // -1 matches none of the three keys, so the combo has no valid selection until EnterPage
      // loads the stored type.
      this.cmbCombination.IntValue = -1;
    }
    #endregion

    #region パブリック メソッド
    /// <summary>
    /// 画面表示に移ったときに呼ばれます。<para />
    /// 初期データによるコントロールの初期化を行います。
    /// </summary>
    public override void EnterPage()
    {
      base.EnterPage();

      DataManager settingData = DataManager.GetInstance();

      // StartChange here is paired with the Commit in LeavePage; between the two, the grid
      // handlers write directly into the setting data.
      settingData.StartChange();

      // 画面表示

      int eventIndex = this._settingControl.SettingIndex;
      // This is the live filter data object of the current event; the grid is drawn from its
      // detail array.
      EventFilterData eventFilterData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData;

      // Setting these values raises CheckedChanged and SelectedIndexChanged, which route through
      // DataChanged and write BFilter and ExeType back into the same data.
      this.chkFilter.BoolValue = eventFilterData.BFilter;

      this.rdoExeTypeExe.BoolValue = (eventFilterData.ExeType == ExeType.Exe);
      this.rdoExeTypeNotExe.BoolValue = (eventFilterData.ExeType == ExeType.NotExe);
      this.cmbCombination.IntValue = (int)eventFilterData.FilterCombinationType;

      // RedrawGrid fills the rows; RedrawControls(null) then applies the check box state to every
      // dependent control.
      this.RedrawGrid();
      this.RedrawControls(null);

      // The flag is cleared last because the value assignments above fire DataChanged, which sets
      // it even though the user has edited nothing.
      this._isChanged = false;
    }

    /// <summary>
    /// 画面表示から離れる前に呼ばれます。<para />
    /// 入力値チェックを行います。
    /// </summary>
    /// <param name="isCanceled">表示が変更されないときはtrueが設定されます。</param>
    /// <param name="isRequiredCheck">必須項目のチェックを行うか否かを示すフラグ</param>
    public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
    {
      base.LeavePage(ref isCanceled, isRequiredCheck);

      // Runs only when the caller asks for required checks; a failure keeps the page shown and
      // stores nothing.
      if (isRequiredCheck == true) {
        if (this.CheckRequired() == false) {
          isCanceled = true;
          return;
        }
      }

      DataManager settingData = DataManager.GetInstance();

      // 入力値を取得

      EventFilterData eventFilterData = new EventFilterData();
      int eventIndex = this._settingControl.SettingIndex;

      // The detail array is carried over unchanged because grid actions have already edited it in
      // the setting data; only the check box, execute type and combination are taken from the
      // controls here.
      eventFilterData.FilterDetailDataArray = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;

      eventFilterData.BFilter = this.chkFilter.BoolValue;

      // If neither radio button is on, ExeType keeps whatever a new EventFilterData starts with.
      if (this.rdoExeTypeExe.BoolValue == true)
      {
        eventFilterData.ExeType = ExeType.Exe;
      }

      if (this.rdoExeTypeNotExe.BoolValue == true)
      {
        eventFilterData.ExeType = ExeType.NotExe;
      }

      // The combo's int is narrowed to sbyte before the enum cast.
      eventFilterData.FilterCombinationType = (FilterCombinationType)(sbyte)this.cmbCombination.IntValue;

      // The values are stored before CheckConsistency runs, because that method reads the detail
      // array and interval data from the setting data and calls DataManager checks that receive
      // only the setting type and index.
      settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData = eventFilterData;

      // 入力チェック

      if (this.CheckConsistency() == false) {
        // A failed check returns before optimization and Commit, so the values written above stay
        // in the setting data without a Commit, and the page stays open.
        isCanceled = true;
        return;
      }

      // ユニットデータの最適化
      DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

      // 反映
      try
      {
        // An AppException from Commit is shown with this class code and also keeps the page open.
        settingData.Commit();
      }
      catch (AppException ex)
      {
        ex.ShowMessageBox(CLASS_CODE, 0);

        isCanceled = true;
        return;
      }
    }
    #endregion

    #region プライベート メソッド
    /// <summary>
    /// 必須項目のチェックを行います。
    /// </summary>
    /// <returns>チェックの結果です。問題があったときはfalseが返ります。</returns>
    private bool CheckRequired()
    {
      return true;
    }

    /// <summary>
    /// 入力値の整合性に問題がないかチェックします。
    /// </summary>
    /// <returns>チェック結果</returns>
    private bool CheckConsistency()
    {
      AppCheckResult checkResult;
      List<AppError> errorList = new List<AppError>();

      DataManager settingData = DataManager.GetInstance();
      int eventIndex = this._settingControl.SettingIndex;

      // フィルタ条件の組合せがコンボボックスのアイテム名称で「指定なし」が選択されているかをチェック
      bool isNone = false;

      // The combination is required only while the combo is enabled, which RedrawControls ties to
      // the filter check box; with the filter off, None is accepted.
      if (this.cmbCombination.Enabled == true)
      {
        if ((FilterCombinationType)(sbyte)this.cmbCombination.IntValue == FilterCombinationType.None) {
          isNone = true;
        }
      }

      if (isNone == true) {
        errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, this.cmbCombination.ItemName));
      }

      // The interval setting of the same event decides which device check applies.
      EventIntervalData eventIntervalData = settingData.SettingData.EventSettingDataArray[eventIndex].EventIntervalData;

      if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed) {
        // 「発生間隔」−「高速割込要求」の場合

        // 高速通信条件を満たしているかを確認する
        checkResult = DataManager.CheckIntervalTypeHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex);

        // Known high-speed failures are replaced by warning messages specific to this page; any
        // other error type is passed through unchanged.
        if (checkResult.IsError) {
          foreach (AppError a in checkResult.ErrorList) {
            if (a is IntervalTypeHighSpeedCheckAccessCpuError) {
              errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
            } else if (a is IntervalTypeHighSpeedCheckDeviceError) {
              errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
            } else if (a is IntervalTypeHighSpeedCheckMaxPointsError) {
              errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
            } else {
              errorList.Add(a);
            }
          }
        }

      } else {
        // 「発生間隔」−「高速割込要求」以外の場合

        // ユニットのデバイスアドレスチェック
        checkResult = DataManager.CheckDeviceDataPoints(this._settingControl.SettingType, this._settingControl.SettingIndex);
        // For other interval types, the unit's device address points are checked instead.
        if (checkResult.IsError) {
          errorList.AddRange(checkResult.ErrorList);
        }
      }

      // トリガ条件＋フィルタ条件の組合せチェック
      checkResult = DataManager.CheckEventTriggerFilterCount(eventIndex);
      // The trigger and filter count check runs in both interval cases, and its errors join the
      // same list.
      if (checkResult.IsError) {
        errorList.AddRange(checkResult.ErrorList);
      }

      // チェック結果を評価
      checkResult = new AppCheckResult(errorList);

      // All collected errors are shown together in one message box, and any single error blocks
      // leaving the page.
      if (checkResult.IsError) {
        checkResult.ShowMessageBox(CLASS_CODE, 0);
        return false;
      }

      // フィルタ条件のレコードがない場合
      FilterDetailData[] filterRecord = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;
      // Counts the filled slots, where empty slots are null. Example: [A, null, null, B] gives 2.
      int count = 0;

      foreach (FilterDetailData recodeData in filterRecord)
      {
        if (recodeData != null)
        {
          count++;
        }
      }

      // This is reached only when no errors were found. With the filter on but no records, the
      // user either switches the filter off (OK) or stays on the page (Cancel).
      if ((count == 0) && this.chkFilter.Checked)
      {
        CtrlError eventFilterError;
        eventFilterError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.FilterDetailDataRequiredConfirmEventMessage);
        if (eventFilterError.ShowMessageBox(MessageBoxButtons.OKCancel) == DialogResult.OK)
        {
          // フィルタ条件を無しに変更
          this.chkFilter.Checked = false;
          // Clearing the check box also goes through DataChanged; BFilter is written here as well
          // so the stored value is false before LeavePage goes on to optimization and Commit.
          settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.BFilter = false;
        }
        else
        {
          return false;
        }
      }

      return true;
    }
    #endregion

    #region イベントハンドラ
    /// <summary>
    /// 各コントロールの値変更時に呼ばれます。スクリーン再描画と変更フラグのセットをします。
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void DataChanged(object sender, EventArgs e) {
      // 再描画
      this.RedrawControls(sender);

      // 変更フラグ ON
      this._isChanged = true;
    }

    /// <summary>
    /// コントロールを再描画を行います。
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    private void RedrawControls(object sender)
    {
      // A null sender, as passed by EnterPage, is handled as a change of the check box, so every
      // filter control gets the state that matches it.
      if (sender == null)
      {
        this.RedrawControls(this.chkFilter);
      }

      if (sender == this.chkFilter)
      {
        // Turning the filter on enables every control, then RedrawButtons narrows the edit, delete
        // and move buttons to what the current selection allows.
        if (this.chkFilter.Checked)
        {
          this.rdoExeTypeExe.Enabled = true;
          this.rdoExeTypeNotExe.Enabled = true;
          this.grdFilterSetting.Enabled = true;
          this.btnEdit.Enabled = true;
          this.btnDelete.Enabled = true;
          this.cmbCombination.Enabled = true;
          this.btnUp.Enabled = true;
          this.btnDown.Enabled = true;

          this.RedrawButtons();
        }
        else
        {
          this.rdoExeTypeExe.Enabled = false;
          this.rdoExeTypeNotExe.Enabled = false;
          this.grdFilterSetting.Enabled = false;
          this.btnEdit.Enabled = false;
          this.btnDelete.Enabled = false;
          this.cmbCombination.Enabled = false;
          this.btnUp.Enabled = false;
          this.btnDown.Enabled = false;
        }

        DataManager settingData = DataManager.GetInstance();
        int eventIndex = this._settingControl.SettingIndex;
        // The check box state is written straight into the setting data, so RedrawGrid, which
        // reads BFilter, colours the rows to match before the page is left.
        settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.BFilter = this.chkFilter.BoolValue;

        this.RedrawGrid();

        // ツールバーを再描画
        AppManager.GetInstance().RedrawToolBar();
      }

      // Radio button changes are also written straight into the stored filter data; the
      // combination combo is read only in LeavePage and CheckConsistency.
      if (sender == this.rdoExeTypeExe || sender == this.rdoExeTypeNotExe)
      {
        int eventIndex = this._settingControl.SettingIndex;
        DataManager settingData = DataManager.GetInstance();
        EventFilterData eventFilterData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData;

        if (this.rdoExeTypeExe.BoolValue == true)
        {
          eventFilterData.ExeType = ExeType.Exe;
        }

        if (this.rdoExeTypeNotExe.BoolValue == true)
        {
          eventFilterData.ExeType = ExeType.NotExe;
        }

        settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData = eventFilterData;
      }
    }

    /// <summary>
    /// コントロールを再描画を行います。
    /// </summary>
    private void RedrawGrid()
    {
      int eventIndex = this._settingControl.SettingIndex;
      DataManager settingData = DataManager.GetInstance();
      FilterDetailData[] filterDetailData;

      filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;

      for (int i = 0; i < filterDetailData.Length; i++) {
        // Array slot i is shown in grid row i + Rows.Fixed; the other methods subtract Rows.Fixed
        // to go back from grid rows to slots.
        int dataRow = i + this.grdFilterSetting.Rows.Fixed;
        EventFilterData eventFilterData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData;
        bool isFilter = eventFilterData.BFilter;

        // Example: with a high-speed interval and the filter on, slot 5 gets isFilter false while
        // BFilter is true, so it takes the Disabled style. With the filter off, every row takes
        // GridDisabled.
        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex)
            && (i >= 4)) {
          // 「発生間隔」−「高速割込要求」の場合

          // ５番目以降の条件を無効化
          isFilter = false;
        }

        // 背景色を切り替える
        if (isFilter == true) {
          this.grdFilterSetting.SetCellStyle(dataRow, 1, this.cellStyleEnabled);
          this.grdFilterSetting.SetCellStyle(dataRow, 2, this.cellStyleEnabled);
        } else if (eventFilterData.BFilter == true) {
          this.grdFilterSetting.SetCellStyle(dataRow, 1, this.cellStyleDisabled);
          this.grdFilterSetting.SetCellStyle(dataRow, 2, this.cellStyleDisabled);
        } else {
          this.grdFilterSetting.SetCellStyle(dataRow, 1, this.cellStyleGridDisabled);
          this.grdFilterSetting.SetCellStyle(dataRow, 2, this.cellStyleGridDisabled);
        }

        // Empty slots still show their number, so every slot keeps a visible row. Column 1 holds
        // the filter type text and column 2 the DataManager summary.
        if (filterDetailData[i] == null) {
          string no = String.Format(Resources.FilterDetailDataNoFormat, i + 1);

          this.grdFilterSetting.SetValue(dataRow, 0, no);
          this.grdFilterSetting.SetValue(dataRow, 1, "");
          this.grdFilterSetting.SetValue(dataRow, 2, "");
        } else {
          string no = String.Format(Resources.FilterDetailDataNoFormat, i + 1);

          this.grdFilterSetting.SetValue(dataRow, 0, no);
          this.grdFilterSetting.SetValue(dataRow, 1, filterDetailData[i].StrFilterType);
          this.grdFilterSetting.SetValue(dataRow, 2, DataManager.GetFilterSummary(filterDetailData[i], this._settingControl.SettingType, this._settingControl.SettingIndex));
        }
      }

      // Ends with RedrawButtons because the rows and bounds that it checks may have changed.
      this.RedrawButtons();
    }

    /// <summary>
    /// ボタンの再描画を行います。
    /// </summary>
    private void RedrawButtons() {
      int eventIndex = this._settingControl.SettingIndex;
      DataManager settingData = DataManager.GetInstance();
      FilterDetailData[] filterDetailData;

      filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;

      // SelectedTopRow is converted to a slot index; a value below 0 means the top selected row is
      // a fixed row.
      int selectedRow = this.grdFilterSetting.SelectedTopRow - this.grdFilterSetting.Rows.Fixed;

      List<int> rowIndexList = this.grdFilterSetting.SelectedRows;

      // Edit needs exactly one selected row inside the editable range: slots 0 to 3 for a
      // high-speed interval, otherwise any slot of the array.
      if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex)) {
        // 「発生間隔」−「高速割込要求」の場合

        this.btnEdit.Enabled = ((rowIndexList.Count == 1) && (0 <= selectedRow) && (selectedRow <= 3));
      } else {
        this.btnEdit.Enabled = ((rowIndexList.Count == 1) && (0 <= selectedRow) && (selectedRow < filterDetailData.Length));
      }

      // Delete, Up and Down start enabled when any row is selected; the loop below turns each one
      // off if any selected row cannot take that action.
      this.btnDelete.Enabled = (0 < rowIndexList.Count);
      this.btnUp.Enabled = (0 < rowIndexList.Count);
      this.btnDown.Enabled = (0 < rowIndexList.Count);

      for (int i = 0; i < rowIndexList.Count; i++)
      {
        int rowIndex = rowIndexList[i] - this.grdFilterSetting.Rows.Fixed;

        // In high-speed mode the range is slots 0 to 3. Up needs every selected slot to be 1 to 3
        // and Down needs 0 to 2, so a move never crosses into slot 4.
        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex)) {
          // 「発生間隔」−「高速割込要求」の場合

          if ((rowIndex < 0) || (rowIndex >= 4))
          {
            this.btnDelete.Enabled = false;
          }

          if ((rowIndex < 1) || (rowIndex >= 4))
          {
            this.btnUp.Enabled = false;
          }

          if ((rowIndex < 0) || (rowIndex >= 3))
          {
            this.btnDown.Enabled = false;
          }
        } else {
          if ((rowIndex < 0) || (rowIndex >= filterDetailData.Length))
          {
            this.btnDelete.Enabled = false;
          }

          // Up is turned off if a selected slot is 0, and Down if one is the last slot. Example:
          // with array length 8 and slots 6 and 7 selected, Down is off because 7 is not below 7.
          if ((rowIndex < 1) || (rowIndex >= filterDetailData.Length)) {
            this.btnUp.Enabled = false;
          }

          if ((rowIndex < 0) || (rowIndex >= (filterDetailData.Length - 1))) {
            this.btnDown.Enabled = false;
          }
        }
      }
    }

    #region アクション ボタン
    /// <summary>
    /// [編集] ボタン処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void btnEdit_Click(object sender, EventArgs e)
    {
      // Editing discards any pending copy, so paste stays disabled until a new copy is made.
      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      DataManager settingData = DataManager.GetInstance();
      int selectedRow = this.grdFilterSetting.SelectedTopRow - this.grdFilterSetting.Rows.Fixed;

      using (FilterForm frm = new FilterForm())
      {
        frm.SettingType = this._settingControl.SettingType;
        frm.SettingIndex = this._settingControl.SettingIndex;
        // The dialog is given the slot of the top selected row; RedrawButtons enables this button
        // only for exactly one selected row in range.
        frm.FilterIndex = selectedRow;

        if (frm.ShowDialog() == DialogResult.OK)
        {
          this._isChanged = true;

          // On OK the page is marked changed and the grid is redrawn from the setting data; on
          // cancel nothing is touched here.
          RedrawGrid();
        }
      }
    }

    /// <summary>
    /// [削除] ボタン処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      DataManager settingData = DataManager.GetInstance();
      List<int> rowList = this.grdFilterSetting.SelectedRows;
      int eventIndex = this._settingControl.SettingIndex;
      int count = 0;

      // This first pass only counts the non-empty selected slots; if all of them are empty, an
      // error is shown and no confirmation is asked.
      for (int i = 0; i < rowList.Count; i++) {
        int selectedRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;
        FilterDetailData filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray[selectedRow];

        if (filterDetailData != null) {
          count++;
        }
      }

      if (count == 0) {
        CtrlError errorMessage = new DeleteDataNoneError(CLASS_CODE, 0);

        errorMessage.ShowMessageBox();

        return;
      }

      CtrlError confirmMessage = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
      DialogResult confirmResult = confirmMessage.ShowMessageBox();

      if (confirmResult != DialogResult.OK)
      {
        return;
      }

      // Deleting sets the slots to null rather than removing them, so later records keep their
      // positions; MenuUpperSetting is what closes such gaps.
      for (int i = 0; i < rowList.Count; i++) {
        int selectedRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;

        settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray[selectedRow] = null;
      }

      // ユニットデータの最適化
      DataManager.OptimizeDeviceData(this._settingControl.SettingType, this._settingControl.SettingIndex);

      // The pending copy is dropped after a delete, which also disables paste until a new copy is
      // made.
      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      this._isChanged = true;
      this.RedrawGrid();
    }

    /// <summary>
    /// [上へ] ボタン処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void btnUp_Click(object sender, EventArgs e)
    {
      List<int> rowList = this.grdFilterSetting.SelectedRows;

      // Rows are processed top to bottom so a block moves as a unit. Example: with slots 2 and 3
      // selected, 2 swaps with 1, then 3 swaps with the new 2, leaving the pair at 1 and 2. Up is
      // enabled only when no selected slot is 0, so slot - 1 is never negative.
      for (int i = 0; i < rowList.Count; i++)
      {
        int eventIndex = this._settingControl.SettingIndex;
        int selectedRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;
        DataManager settingData = DataManager.GetInstance();
        FilterDetailData[] filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;

        AppUtil.Swap<FilterDetailData>(ref filterDetailData[selectedRow], ref filterDetailData[selectedRow - 1]);

        // Each selected grid row is shifted up so the selection follows the moved records.
        rowList[i] = rowList[i] - 1;
      }

      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      this.RedrawGrid();

      this._isChanged = true;

      // The selection is restored after RedrawGrid, so RedrawButtons sees the moved rows.
      this.grdFilterSetting.SelectedRows = rowList;
      this.RedrawButtons();
    }

    /// <summary>
    /// [下へ] ボタン処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void btnDown_Click(object sender, EventArgs e)
    {
      List<int> rowList = this.grdFilterSetting.SelectedRows;

      // Rows are processed bottom to top for the same reason as in btnUp_Click. Example: slots 5
      // and 6 move to 6 and 7 by swapping 6 with 7 first, then 5 with 6. Down is enabled only if
      // no selected slot is the last one.
      for (int i = rowList.Count - 1; i >= 0; i--)
      {
        int eventIndex = this._settingControl.SettingIndex;
        int selectedRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;
        DataManager settingData = DataManager.GetInstance();
        FilterDetailData[] filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;

        AppUtil.Swap<FilterDetailData>(ref filterDetailData[selectedRow], ref filterDetailData[selectedRow + 1]);

        rowList[i] = rowList[i] + 1;
      }

      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      this.RedrawGrid();

      this._isChanged = true;

      this.grdFilterSetting.SelectedRows = rowList;
      this.RedrawButtons();
    }
    #endregion アクション ボタン

    /// <summary>
    /// [フィルタ設定一覧].[SelChange] 処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void grdFilterSetting_SelChange(object sender, EventArgs e) {
      // Both the buttons and the toolbar are refreshed, because copy and paste availability depend
      // on which rows are selected.
      this.RedrawButtons();
      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// [コピー] ボタンを押下できるかを調べます。
    /// </summary>
    public override Boolean IsMenuCopySettingEnabled()
    {
      // Copy needs the grid to be enabled; with a high-speed interval, every selected slot must
      // also lie in 0 to 3. With no row selected, it returns true.
      if (this.grdFilterSetting.Enabled == false) {
        return false;
      }

      List<int> rowList = this.grdFilterSetting.SelectedRows;

      for (int i = 0; i < rowList.Count; i++)
      {
        int dataRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;

        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex)) {
          // 「発生間隔」−「高速割込要求」の場合
          if ((dataRow < 0) || (dataRow >= 4)) {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// [貼付] ボタンを押下できるかを調べます。
    /// </summary>
    public override Boolean IsMenuPasteSettingEnabled()
    {
      if (this.grdFilterSetting.Enabled == false) {
        return false;
      }

      List<int> rowList = this.grdFilterSetting.SelectedRows;

      // Uses the same high-speed range rule as copy.
      if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex)) {
        // 「発生間隔」−「高速割込要求」の場合
        for (int i = 0; i < rowList.Count; i++) {
          int dataRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;

          if ((dataRow < 0) || (dataRow >= 4)) {
            return false;
          }
        }
      }

      // The buffer must come from a control with this Name and a grid with this grid's Name, and
      // must still hold data; MenuPasteSetting sets CopyData to null once a paste overwrites a
      // copied row.
      CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;

      if (copyDataInfo == null) return false;
      if (copyDataInfo.ClassName != this.Name) return false;
      if (copyDataInfo.GridName != this.grdFilterSetting.Name) return false;
      if (copyDataInfo.CopyData == null) return false;

      return true;
    }

    /// <summary>
    /// [設定を上詰める] ボタンを押下できるかを調べます。
    /// </summary>
    public override Boolean IsMenuUpperSettingEnabled()
    {
      // Upper setting only needs the grid to be enabled, not a selection.
      if (this.grdFilterSetting.Enabled == false) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// [コピー] ボタンの処理
    /// </summary>
    public override void MenuCopySetting()
    {
      // Only run when it needed.
      if (this.IsMenuCopySettingEnabled() == false) {
        return;
      }

      // 無効な行の場合は処理をしない
      if (this.grdFilterSetting.Enabled == false) {
        return;
      }

      // RowList keeps grid row indices, including the Rows.Fixed offset, and MenuPasteSetting
      // compares against them.
      CopyDataInfo copyDataInfo = new CopyDataInfo();

      copyDataInfo.ClassName = this.Name;
      copyDataInfo.GridName = this.grdFilterSetting.Name;

      List<FilterDetailData> copyData = new List<FilterDetailData>();
      int eventIndex = this._settingControl.SettingIndex;
      DataManager settingData = DataManager.GetInstance();
      FilterDetailData[] filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;
      List<int> rowList = this.grdFilterSetting.SelectedRows;

      for (int i = 0; i < rowList.Count; i++)
      {
        int selectedRow = rowList[i] - this.grdFilterSetting.Rows.Fixed;

        // The records are added by reference, not cloned, and empty slots are copied as nulls;
        // cloning happens when pasting.
        copyData.Add(filterDetailData[selectedRow]);
      }

      copyDataInfo.CopyData = copyData;
      copyDataInfo.RowList = rowList;

      AppManager.GetInstance().CopyDataInfo = copyDataInfo;
      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// [貼付] ボタンの処理
    /// </summary>
    public override void MenuPasteSetting()
    {
      // Only run when it needed.
      if (this.IsMenuPasteSettingEnabled() == false) {
        return;
      }

      // 無効な行の場合は処理をしない
      if (this.grdFilterSetting.Enabled == false) {
        return;
      }

      int eventIndex = this._settingControl.SettingIndex;
      DataManager settingData = DataManager.GetInstance();
      FilterDetailData[] filterDetailData = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;

      CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
      List<FilterDetailData> from = (List<FilterDetailData>)copyDataInfo.CopyData;

      for (int i = 0; i < from.Count; i++)
      {
        // Targets start at the top selected slot, one per copied item, however many rows are
        // selected. Example: with three items copied, top selected slot 6 and array length 8,
        // slots 6 and 7 are written, and the third item reaches the end and stops the loop.
        int selectedRow = i + (this.grdFilterSetting.SelectedTopRow - this.grdFilterSetting.Rows.Fixed);

        // In high-speed mode, targets from slot 4 onward are skipped rather than written.
        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType, this._settingControl.SettingIndex)) {
          // 「発生間隔」−「高速割込要求」の場合
          if (selectedRow >= 4) {
            continue;
          }
        }

        if (selectedRow >= filterDetailData.Length)
        {
          break;
        }

        if (from[i] == null)
        {
          filterDetailData[selectedRow] = null;
        }
        else
        {
          // Each record is cloned, so the pasted slot does not share an object with the source
          // slot.
          filterDetailData[selectedRow] = (FilterDetailData)from[i].Clone();
        }
      }

      settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray = filterDetailData;

      for (int i = 0; i < from.Count; i++)
      {
        // Here the grid row is computed without subtracting Rows.Fixed, which matches the grid row
        // indices saved in RowList by MenuCopySetting.
        int selectedRow = i + this.grdFilterSetting.SelectedTopRow;

        if (copyDataInfo.RowList.Contains(selectedRow))
        {
          // If any pasted target is one of the copied rows, the buffer's data is dropped, which
          // disables further pastes from it.
          copyDataInfo.CopyData = null;
        }
      }

      this.RedrawGrid();
      this._isChanged = true;

      this.RedrawButtons();
      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// [設定を上詰める] ボタンの処理
    /// </summary>
    public override void MenuUpperSetting()
    {
      // Only run when it needed.
      if (this.IsMenuUpperSettingEnabled() == false) {
        return;
      }

      // 無効な行の場合は処理をしない
      if (this.grdFilterSetting.Enabled == false) {
        return;
      }

      int eventIndex = this._settingControl.SettingIndex;
      DataManager settingData = DataManager.GetInstance();
      FilterDetailData[] from = settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray;
      // Non-null records are packed in order to the front of a new array of the same length.
      // Example: [A, null, B, null] becomes [A, B, null, null].
      FilterDetailData[] to = new FilterDetailData[from.Length];
      int count = 0;

      for (int i = 0; i < from.Length; i++)
      {
        if (from[i] != null)
        {
          to[count] = from[i];

          count++;
        }
      }

      settingData.SettingData.EventSettingDataArray[eventIndex].EventFilterData.FilterDetailDataArray = to;

      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      this.RedrawGrid();
      this._isChanged = true;

      // After packing, the selection moves to the first data row.
      this.grdFilterSetting.Row = this.grdFilterSetting.Rows.Fixed;
      this.RedrawButtons();
      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// [grdFilterSetting].[DoubleClick] 処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void grdFilterSetting_DoubleClick(object sender, EventArgs e)
    {
      // A double-click on the header row is ignored; anywhere else it acts as Edit, but only when
      // that button is usable.
      if ((e is MouseEventArgs) && (this.grdFilterSetting.IsRowHeader(((MouseEventArgs)e).Y))) {
        // 列幅変更
        return;
      }

      if (this.btnEdit.Visible && this.btnEdit.Enabled) {
        btnEdit_Click(sender, e);
      }
    }

    /// <summary>
    /// [grdFilterSetting].[KeyDown] 処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void grdFilterSetting_KeyDown(object sender, KeyEventArgs e)
    {
      // Delete, Ctrl+C and Ctrl+V go through the same checks as the buttons and menus, and do
      // nothing when those checks fail.
      if (e.KeyCode == Keys.Delete) {
        if (this.btnDelete.Visible && this.btnDelete.Enabled) {
          this.btnDelete_Click(sender, e);
          return;
        }
      } else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
        if (this.IsMenuCopySettingEnabled()) {
          MenuCopySetting();
          return;
        }
      } else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
        if (this.IsMenuPasteSettingEnabled()) {
          MenuPasteSetting();
          return;
        }
      }
    }

    /// <summary>
    /// [contextMenuStrip].[Opening] 処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The menu items take their state when the menu opens, from the same predicates the toolbar
      // and keyboard use.
      this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
      this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
      this.contextMenuDelete.Enabled = (this.btnDelete.Visible && this.btnDelete.Enabled);
    }

    /// <summary>
    /// [contextMenuCopySetting] ボタン処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void contextMenuCopySetting_Click(object sender, System.EventArgs e)
    {
      if (this.IsMenuCopySettingEnabled()) {
        MenuCopySetting();

        // ツールバーを再描画
        AppManager.GetInstance().RedrawToolBar();
      }
    }

    /// <summary>
    /// [contextMenuPasteSetting] ボタン処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void contextMenuPasteSetting_Click(object sender, System.EventArgs e)
    {
      if (this.IsMenuPasteSettingEnabled()) {
        MenuPasteSetting();
      }
    }

    /// <summary>
    /// [削除] メニュー処理
    /// </summary>
    /// <param name="sender">イベントの発生源</param>
    /// <param name="e">イベント オブジェクト</param>
    private void contextMenuDelete_Click(object sender, System.EventArgs e)
    {
      // Delete from the menu is allowed exactly when the Delete button is visible and enabled.
      if (this.btnDelete.Visible && this.btnDelete.Enabled) {
        this.btnDelete_Click(sender, e);
      }
    }
    #endregion プライベート メソッド
  }

}
