/*
 * Lists the event conditions of one event setting in a grid and lets the user add, edit, delete,
 * reorder, copy, paste and compact them. Every action reads and writes the shared DataManager
 * instance, indexing EventSettingDataArray by _settingControl.SettingIndex. Afterwards it calls
 * RedrawGrid, which refills the rows and then refreshes the button states and the non-continuous
 * warning label. EnterPage calls StartChange on DataManager. LeavePage runs the required and
 * consistency checks, then OptimizeDeviceData and Commit, and cancels the leave on any error. Copy
 * and paste go through AppManager's CopyDataInfo, which several editing actions clear before or
 * after they change the array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using DataManager = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
  /// <summary>
  /// イベント条件画面コントロール
  /// </summary>
  public class EventConditionControl : PageControl
  {
    #region 定数
    /// <summary>
    /// このクラスのクラスコード
    /// </summary>
    private const ushort CLASS_CODE = 1286;
    #endregion

    #region コントロール
    private IContainer components;
    private Label lblLoggingEventTitle;
    private Button btnInsert;
    private Button btnDown;
    private Button btnUp;
    private Button btnDelete;
    private Button btnEdit;
    /// <summary>
    /// Grid rows below Rows.Fixed map one-to-one onto EventConditionDataArray slots, so every
    /// handler converts between them with row = slot index + Rows.Fixed.
    /// </summary>
    private CustomFlexGrid grdEventConditionList;
    /// <summary>
    /// Red warning label that RedrawLabels fills with the two condition numbers whose devices are
    /// not continuous, or sets to an empty string.
    /// </summary>
    private Label lblNotContinuous;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem contextMenuCopySetting;
    private ToolStripMenuItem contextMenuPasteSetting;
    private ToolStripSeparator toolStripSeparator;
    private ToolStripMenuItem contextMenuDelete;
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public EventConditionControl()
    {
      // Must run first, because the grid and all the buttons are created there; the designer
      // assigns a different resource to ItemName, and the next line overrides it.
      InitializeComponent();

      // ItemName is the field name that CheckRequired passes to DataRequiredError when no
      // condition exists.
      grdEventConditionList.ItemName = Resources.EventConditionControlGrdEventConditionListItemName;

      // 警告ラベルの表示を消しておく
      this.lblNotContinuous.Text = string.Empty;

      // グリッドの全体を選択可能列
      var idxList = new List<int> {1};
      // Column 1 is the only entry in ExtentColList; ExtentColList and ItemName are both set
      // before InitializeControl is called below.
      grdEventConditionList.ExtentColList = idxList;

      // 画面の初期化
      grdEventConditionList.InitializeControl();
    }
    #endregion
    #region 画面状態の取得、変更
    /// <summary>
    /// ページの表示開始
    /// </summary>
    public override void EnterPage()
    {
      // Base handling runs before any data is read, so the setting type and index are taken from
      // _settingControl as the base class leaves them.
      base.EnterPage();

      // StartChange runs before the automatic batch insert below, so anything that dialog adds
      // becomes part of the change that LeavePage later commits.
      DataManager dm = DataManager.GetInstance();

      // 変更前データを記録
      dm.StartChange();

      // 画面再描画
      RedrawGrid();
      // RedrawControls has an empty body, so this call changes nothing on screen.
      RedrawControls(null);

      // 変更フラグをリセット
      _isChanged = false;

      // デバイス設定が連続でイベント条件が無い場合は一括登録を表示
      if (DataManager.GetDeviceDataContinuous(_settingControl.SettingType, _settingControl.SettingIndex))
      {
        // Counts the non-null condition slots; for example, an array holding only nulls gives cnt
        // 0 and opens the batch dialog as if Insert had been pressed.
        var cnt = 0;
        for (var idx = 0 ; idx < dm.SettingData.EventSettingDataArray[_settingControl.SettingIndex].EventConditionDataArray.Length ; idx++)
        {
          if (dm.SettingData.EventSettingDataArray[_settingControl.SettingIndex].EventConditionDataArray[idx] != null)
          {
            cnt++;
          }
        }
        if (cnt == 0)
        {
          // The sender is a fresh object; btnInsert_Click ignores it and takes the start slot from
          // the grid's current Row.
          btnInsert_Click(new object(), new EventArgs());
        }
      }

    }

    /// <summary>
    /// ページから入力フォーカスの移動開始
    /// </summary>
    /// <param name="isCanceled">入力フォーカスの移動を取消ししたらtrue</param>
    /// <param name="isRequiredCheck">必須入力チェックを行ったらtrue</param>
    public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
    {
      // The base class may set isCanceled, but the checks below still run and can only set it to
      // true, never reset it.
      base.LeavePage(ref isCanceled, isRequiredCheck);

      // 必須チェック
      AppCheckResult checkResult = CheckRequired();
      // CheckRequired runs in every case, but its errors cancel the leave only when
      // isRequiredCheck is true; the consistency check below runs regardless of that flag.
      if (isRequiredCheck && checkResult.IsError)
      {
        checkResult.ShowMessageBox(CLASS_CODE, 0);
        isCanceled = true;
        return;
      }

      // 整合性チェック
      if (!CheckConsistency())
      {
        // CheckConsistency has already shown its own message box, so this branch only cancels.
        isCanceled = true;
        return;
      }
      // The device data is optimized only after both checks pass and before Commit, so the
      // committed state is the optimized one.
      DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

      // If Commit throws AppException, its message is shown and the leave is cancelled, keeping
      // the user on this page.
      try
      {
        // 変更後データを記録
        DataManager dataManager = DataManager.GetInstance();
        dataManager.Commit();
      }
      catch (AppException e)
      {
        e.ShowMessageBox(CLASS_CODE, 0);
        isCanceled = true;
      }
    }

    /// <summary>
    /// ページの必須チェック時のエラーコントロールを一覧で返します。
    /// </summary>
    /// <returns>入力チェックの結果</returns>
    private AppCheckResult CheckRequired()
    {
      // When the grid is disabled, the list stays empty and the check passes without looking at
      // the data.
      List<AppError> errorList = new List<AppError>();

      // 編集可能なときのみエラー判定をする。
      if (grdEventConditionList.Enabled)
      {
        // 行が1つ以上存在しているか
        int dataCount = 0;
        int sIdx = _settingControl.SettingIndex;
        DataManager dataManager = DataManager.GetInstance();
        foreach (EventConditionData eventConditionData in dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray)
        {
          if (eventConditionData != null)
          {
            dataCount++;
          }
        }

        // 1つも存在しないとき
        if (dataCount == 0)
        {
          // 空欄エラー
          errorList.Add(new DataRequiredError(CLASS_CODE, 0, grdEventConditionList.ItemName));
        }
      }
      // For example, an enabled grid over an array holding only nulls yields exactly one
      // DataRequiredError.
      return new AppCheckResult(errorList);
    }

    /// <summary>
    /// 整合性チェック
    /// </summary>
    /// <returns>整合性チェック成功の場合はtrue, 失敗の場合はfalse</returns>
    private bool CheckConsistency()
    {
      AppCheckResult checkResult;
      List<AppError> errorList = new List<AppError>();

      DataManager dataManager = DataManager.GetInstance();
      int sIdx = _settingControl.SettingIndex;

      // データ変化間隔時間
      EventIntervalData eventIntervalData = dataManager.SettingData.EventSettingDataArray[sIdx].EventIntervalData;
      // For the high-speed interval type, DataManager's high-speed check runs and three known
      // error types are replaced by CtrlErrors with page-specific messages; any other error is
      // passed through unchanged.
      if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed)
      {
        checkResult = DataManager.CheckIntervalTypeHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex);
        if (checkResult.IsError)
        {
          foreach (AppError error in checkResult.ErrorList)
          {
            if (error is IntervalTypeHighSpeedCheckAccessCpuError)
            {
              errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage));
            }
            else if (error is IntervalTypeHighSpeedCheckDeviceError)
            {
              errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
            }
            else if (error is IntervalTypeHighSpeedCheckMaxPointsError)
            {
              errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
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
        // For every other interval type, only the device point count is checked, and its errors
        // are added as they are.
        checkResult = DataManager.CheckDeviceDataPoints(_settingControl.SettingType, _settingControl.SettingIndex);
        if (checkResult.IsError)
        {
          errorList.AddRange(checkResult.ErrorList);
        }
      }

      // 連続判定
      if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed && eventIntervalData.BContinuous)
      {
        // Continuity is checked only for high-speed intervals with BContinuous set; any error from
        // that check is collapsed into a single NotContinuousDeviceError for the setting type.
        checkResult = DataManager.CheckDeviceContinuous(_settingControl.SettingType, _settingControl.SettingIndex);
        if (checkResult.IsError)
        {
          errorList.Add(new NotContinuousDeviceError(CLASS_CODE, 0, _settingControl.SettingType));
        }
      }

      // All collected errors are merged into one result, so the user sees a single message box;
      // false is returned only after that box is shown.
      checkResult = new AppCheckResult(errorList);
      if (checkResult.IsError)
      {
        checkResult.ShowMessageBox(CLASS_CODE, 0);
        return false;
      }

      return true;
    }
    #endregion
    #region 再描画
    /// <summary>
    /// 入力が変更されたときに呼び出されます。
    /// </summary>
    private void DataChanged(object sender, EventArgs e)
    {
      // Redraws the dependent controls first, then marks the page as changed.
      RedrawControls(sender);
      _isChanged = true;
    }

    /// <summary>
    /// 依存関係のあるコントロールの表示を制御します。
    /// </summary>
    private void RedrawControls(object sender)
    {
    }

    /// <summary>
    /// グリッドを再描画します。
    /// </summary>
    private void RedrawGrid()
    {
      // Every array slot refills its row, empty ones included, so rows left over from a delete,
      // move or paste never keep stale text.
      int sIdx = _settingControl.SettingIndex;
      DataManager dataManager = DataManager.GetInstance();

      // イベント条件配列の取得
      EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;
      for (var i = 0; i < eventConditionDataArray.Length; i++)
      {
        // レイアウト上の行インデックス
        var row = i + grdEventConditionList.Rows.Fixed;

        if (eventConditionDataArray[i] == null)
        {
          // The No column is 1-based; slot 0 is formatted with the number 1 through
          // EventConditionDataNoFormat.
          string No = string.Format(Resources.EventConditionDataNoFormat, i + 1);
          grdEventConditionList.SetValue(row, 0, No);
          // Columns 1 to 7 are blanked for empty slots, so only the number remains.
          grdEventConditionList.SetValue(row, 1, "");
          grdEventConditionList.SetValue(row, 2, "");
          grdEventConditionList.SetValue(row, 3, "");
          grdEventConditionList.SetValue(row, 4, "");
          grdEventConditionList.SetValue(row, 5, "");
          grdEventConditionList.SetValue(row, 6, "");
          grdEventConditionList.SetValue(row, 7, "");
        }
        else
        {
          string No = string.Format(Resources.EventConditionDataNoFormat, i + 1);
          grdEventConditionList.SetValue(row, 0, No);
          grdEventConditionList.SetValue(row, 1, eventConditionDataArray[i].StrEventName);
          grdEventConditionList.SetValue(row, 2, eventConditionDataArray[i].StrEventType);
          grdEventConditionList.SetValue(row, 3, eventConditionDataArray[i].StrConditionCount);

          // Column 4 is computed by DataManager from the setting and the condition index, not read
          // from a stored string on the condition.
          grdEventConditionList.SetValue(row, 4, DataManager.GetEventConditionDeviceSummary(_settingControl.SettingType, _settingControl.SettingIndex, i));

          grdEventConditionList.SetValue(row, 5, eventConditionDataArray[i].StrOccurrenceComment);
          // Column 6 shows the restoration comment only when IsEventConditionLevel is true for the
          // condition; otherwise it shows SummarySettingNoneText.
          if (DataManager.IsEventConditionLevel(eventConditionDataArray[i]))
          {
            grdEventConditionList.SetValue(row, 6, eventConditionDataArray[i].StrRestorationComment);
          }
          else
          {
            // 回復判定が無い場合は、「無し」と表記
            grdEventConditionList.SetValue(row, 6, Resources.SummarySettingNoneText);
          }
          // RedrawButtons and RedrawLabels run after the rows are filled, so every caller of
          // RedrawGrid also refreshes the button states and the warning label.
          grdEventConditionList.SetValue(row, 7, eventConditionDataArray[i].StrOutput);
        }
      }

      // ボタン表示の更新
      RedrawButtons();

      // ラベル表示の更新
      RedrawLabels();
    }

    /// <summary>
    /// ラベル表示を更新します。
    /// </summary>
    private void RedrawLabels()
    {
      var sIdx = _settingControl.SettingIndex;
      // Stays empty unless every condition below holds, and assigning it to the label then clears
      // the warning.
      var msg = "";

      var dataManager = DataManager.GetInstance();
      EventIntervalData eventIntervalData = dataManager.SettingData.EventSettingDataArray[sIdx].EventIntervalData;
      // The warning is evaluated under the same condition as the continuity check in
      // CheckConsistency: a high-speed interval with BContinuous set.
      if (eventIntervalData.EventIntervalType == EventIntervalType.HighSpeed && eventIntervalData.BContinuous)
      {
        AppCheckResult checkResult = DataManager.CheckDeviceContinuous(_settingControl.SettingType, _settingControl.SettingIndex);
        // Only the first error is inspected, and only when it is a
        // DeviceContinuousCheckNotContinuousError; its Index1 and Index2 are device data indexes,
        // not condition slots.
        if (checkResult.IsError && checkResult.ErrorList.Count > 0 && checkResult.ErrorList[0] is DeviceContinuousCheckNotContinuousError)
        {
          DeviceContinuousCheckNotContinuousError deviceContinuousCheckNotContinuousError = (DeviceContinuousCheckNotContinuousError)checkResult.ErrorList[0];
          int deviceIndex1 = deviceContinuousCheckNotContinuousError.Index1;
          int deviceIndex2 = deviceContinuousCheckNotContinuousError.Index2;
          var evtIdx1 = -1;
          var evtIdx2 = -1;
          // Maps the two device indexes back to condition slots by scanning each non-null
          // condition's simple compare device index; a later match overwrites an earlier one, and
          // the else-if means one slot can satisfy only Index1.
          for (var i = 0; i < dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray.Length; i++)
          {
            EventConditionData eventConditionData = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray[i];
            if (eventConditionData != null)
            {
              int idx = eventConditionData.SimpleConditionData.IDeviceDataIndex;
              if (deviceIndex1 == idx)
              {
                evtIdx1 = i;
              }
              else if (deviceIndex2 == idx)
              {
                evtIdx2 = i;
              }
            }
          }
          // The message appears only when both slots are found and shows 1-based numbers; for
          // example, slots 2 and 5 display as 3 and 6.
          if (evtIdx1 != -1 && evtIdx2 != -1)
          {
            msg = string.Format(Resources.EventConditionDataNotContinuousWarningFormat, evtIdx1 + 1, evtIdx2 + 1);
          }
        }
      }
      this.lblNotContinuous.Text = msg;
    }

    /// <summary>
    /// ボタン表示を更新します。
    /// </summary>
    private void RedrawButtons()
    {
      int sIdx = _settingControl.SettingIndex;
      DataManager dataManager = DataManager.GetInstance();
      EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;

      // 編集ボタンの有効可否
      int row = grdEventConditionList.SelectedTopRow - grdEventConditionList.Rows.Fixed;
      List<int> selectedRowList = grdEventConditionList.SelectedRows;
      // Edit is enabled only when exactly one row is selected and that row maps into the array;
      // double-click relies on this same rule.
      btnEdit.Enabled = (selectedRowList.Count == 1 && row >= 0 && row < eventConditionDataArray.Length);

      // デフォルト設定
      btnDelete.Enabled = (selectedRowList.Count > 0);
      btnUp.Enabled = (selectedRowList.Count > 0);
      btnDown.Enabled = (selectedRowList.Count > 0);
      for (var i = 0; i < selectedRowList.Count; i++)
      {
        // 設定インデックス
        var index = selectedRowList[i] - grdEventConditionList.Rows.Fixed;

        // 一致しないときは選択行のいずれかが無しなので、押せなくしておく
        if (index < 0 || index >= eventConditionDataArray.Length)
        {
          // Delete is disabled if any selected row falls outside the array.
          btnDelete.Enabled = false;
        }

        // 上に行く
        if (index < 1 || index >= eventConditionDataArray.Length)
        {
          // Up is disabled if any selected slot is 0 or out of range; for example, selecting slots
          // 0 and 3 disables Up for the whole selection. This keeps idx - 1 inside the array in
          // btnUp_Click.
          btnUp.Enabled = false;
        }

        // 下に行く
        if (index < 0 || index >= eventConditionDataArray.Length - 1)
        {
          // Down is disabled if any selected slot is the last one, which keeps idx + 1 inside the
          // array in btnDown_Click.
          btnDown.Enabled = false;
        }
      }
    }
    #endregion

    #region イベント
    /// <summary>
    /// [イベント条件登録]ボタンを押下したときの処理です。
    /// </summary>
    private void btnEdit_Click(object sender, EventArgs e)
    {
      // Clearing CopyDataInfo before the dialog opens disables paste, and RedrawToolBar makes the
      // toolbar reflect that.
      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      DataManager dataManager = DataManager.GetInstance();
      // Uses the top selected row; the handler is reached only while btnEdit is enabled, which
      // guarantees a single in-range row.
      int row = grdEventConditionList.SelectedTopRow - grdEventConditionList.Rows.Fixed;

      // イベント条件の取得
      EventConditionData eventConditionData = dataManager.SettingData.EventSettingDataArray[_settingControl.SettingIndex].EventConditionDataArray[row];
      // Only an empty slot needs a new device, so the add-device count check runs before the
      // dialog opens, and an error aborts without opening it; the improperCount output is not used
      // here.
      if (eventConditionData == null)
      {
        // 転送要求追加可能回数の確認
        int improperCount;
        AppCheckResult checkResult = DataManager.CheckAddDeviceDataCount(_settingControl.SettingType, _settingControl.SettingIndex, out improperCount);
        if (checkResult.IsError)
        {
          checkResult.ShowMessageBox(CLASS_CODE, 0);
          return;
        }
      }

      // The dialog receives the setting type, setting index and slot and edits DataManager itself;
      // the grid is redrawn and _isChanged set only on OK.
      using (EventConditionForm form = new EventConditionForm())
      {
        form.SettingType = _settingControl.SettingType;
        form.SettingIndex = _settingControl.SettingIndex;
        form.EventConditionIndex = row;
        if (form.ShowDialog() == DialogResult.OK)
        {
          _isChanged = true;
          RedrawGrid();
        }
      }
    }

    /// <summary>
    /// [解除]ボタンを押下したときの処理です。
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      DataManager dataManager = DataManager.GetInstance();

      // 行番号一覧
      List<int> selectedRowList = grdEventConditionList.SelectedRows;

      // 空のデータをチェック
      int sIdx = _settingControl.SettingIndex;
      // Converts grid rows to slot indexes; for example, row Rows.Fixed + 2 becomes slot 2.
      List<int> checkIdxList = new List<int>();
      int i;
      for (i = 0; i < selectedRowList.Count; i++)
      {
        checkIdxList.Add(selectedRowList[i] - grdEventConditionList.Rows.Fixed);
      }
      // DataManager validates the target slots before any message or change, and an error ends the
      // delete.
      AppCheckResult checkResult = DataManager.CheckDeleteEventConditionDataIndex(sIdx, checkIdxList);
      if (checkResult.IsError)
      {
        checkResult.ShowMessageBox(CLASS_CODE, 0);
        return;
      }

      // 空行判定
      int lineCount = 0;
      int row;
      EventConditionData eventConditionData;
      // Counts how many selected slots actually hold a condition.
      for (row = 0; row < selectedRowList.Count; row++)
      {
        int index = selectedRowList[row] - grdEventConditionList.Rows.Fixed;
        eventConditionData = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray[index];
        if (eventConditionData != null)
        {
          lineCount++;
        }
      }

      // すべてのイベント条件が空白の場合はエラーメッセージだけ表示して終了
      if (lineCount == 0)
      {
        // When every selected slot is already empty, only DeleteDataNoneError is shown and no data
        // changes.
        CtrlError ctrlError = new DeleteDataNoneError(CLASS_CODE, 0);
        ctrlError.ShowMessageBox();
        return;
      }

      // 確認ダイアログを表示
      CtrlError error = new CtrlError(GuiIconIdType.Information, CLASS_CODE, 0, Resources.DeleteConfirmMessage);
      // Any answer other than OK leaves the data untouched.
      DialogResult ret = error.ShowMessageBox();
      if (ret != DialogResult.OK)
      {
        return;
      }

      // Only the condition slots are set to null here; the device data of the setting is then
      // reorganized by OptimizeDeviceData.
      for (i = 0; i < selectedRowList.Count; i++)
      {
        // 削除対象とする設定リストのインデックス
        int index = selectedRowList[i] - grdEventConditionList.Rows.Fixed;
        dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray[index] = null;
      }

      // 設定データを整理
      DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

      // Copy data is cleared after a delete, so a later paste cannot use the old selection.
      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      _isChanged = true;
      RedrawGrid();
    }

    /// <summary>
    /// [一括登録]ボタンを押下したときの処理です
    /// </summary>
    private void btnInsert_Click(object sender, EventArgs e)
    {
      // The start slot comes from the grid's cursor Row, not from SelectedTopRow as in edit and
      // paste.
      DataManager dataManager = DataManager.GetInstance();

      // 表示位置の取得
      int row = grdEventConditionList.Row - grdEventConditionList.Rows.Fixed;

      using (EventConditionBatchForm form = new EventConditionBatchForm())
      {
        form.SettingType = _settingControl.SettingType;
        form.SettingIndex = _settingControl.SettingIndex;
        // The batch dialog gets the slot where registration starts and writes the conditions into
        // DataManager itself.
        form.ConditionIndex = row;
        if (form.ShowDialog() == DialogResult.OK)
        {
          _isChanged = true;
          RedrawGrid();
          // After OK, the selection moves to the row of LastConditionIndex unless the dialog
          // reports -1.
          if (form.LastConditionIndex != -1)
          {
            int selectRowIndex = form.LastConditionIndex + grdEventConditionList.Rows.Fixed;
            List<int> selectRowList = new List<int>();
            selectRowList.Add(selectRowIndex);
            grdEventConditionList.SelectedRows = selectRowList;
          }
        }
      }
    }

    /// <summary>
    /// [上へ]ボタンを押下したときの処理です。
    /// </summary>
    private void btnUp_Click(object sender, EventArgs e)
    {
      // 行番号一覧
      List<int> selectedRowList = grdEventConditionList.SelectedRows;
      // Rows are processed in ascending order so a selected block moves up as a unit; for example,
      // in [A,B,C,D] with slots 2 and 3 selected, 2↔1 gives [A,C,B,D], then 3↔2 gives [A,C,D,B].
      for (var i = 0; i < selectedRowList.Count; i++)
      {
        // 入れ替え対象とする設定リストのインデックス
        var idx = selectedRowList[i] - grdEventConditionList.Rows.Fixed;

        var sIdx = _settingControl.SettingIndex;
        DataManager dataManager = DataManager.GetInstance();
        EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;

        // 入れ替え
        AppUtil.Swap(ref eventConditionDataArray[idx], ref eventConditionDataArray[idx - 1]);

        // デバイスデータのインデックスを更新
        var replaceIndex = new Dictionary<int, int>();
        // The two-way map, old slot to new slot in both directions, is passed to
        // ReplaceEventConditionDataIndex for the setting after each single swap.
        replaceIndex.Add(idx, idx - 1);
        replaceIndex.Add(idx - 1, idx);
        DataManager.ReplaceEventConditionDataIndex(sIdx, replaceIndex);

        // 選択行をずらして再描画
        selectedRowList[i] = selectedRowList[i] - 1;
      }

      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      RedrawGrid();

      _isChanged = true;
      // The selection is set after RedrawGrid, and the buttons are refreshed again because the
      // selection has changed.
      grdEventConditionList.SelectedRows = selectedRowList;
      RedrawButtons();
    }

    /// <summary>
    /// [下へ]ボタンを押下したときの処理です。
    /// </summary>
    private void btnDown_Click(object sender, EventArgs e)
    {
      // 行番号一覧
      List<int> selectedRowList = grdEventConditionList.SelectedRows;
      // Rows are processed in descending order so a selected block moves down as a unit; for
      // example, in [A,B,C,D] with slots 1 and 2 selected, 2↔3 gives [A,B,D,C], then 1↔2 gives
      // [A,D,B,C].
      for (var i = selectedRowList.Count - 1; i >= 0; i--)
      {
        // 入れ替え対象とする設定リストのインデックス
        var idx = selectedRowList[i] - grdEventConditionList.Rows.Fixed;

        var sIdx = _settingControl.SettingIndex;
        DataManager dataManager = DataManager.GetInstance();
        EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;

        // 入れ替え
        AppUtil.Swap(ref eventConditionDataArray[idx], ref eventConditionDataArray[idx + 1]);

        // デバイスデータのインデックスを更新
        var replaceIndex = new Dictionary<int, int>();
        // The same two-way slot map as in btnUp_Click, here for idx and idx + 1.
        replaceIndex.Add(idx, idx + 1);
        replaceIndex.Add(idx + 1, idx);
        DataManager.ReplaceEventConditionDataIndex(sIdx, replaceIndex);

        // 選択行をずらして再描画
        selectedRowList[i] = selectedRowList[i] + 1;
      }

      // Reordering invalidates copied row numbers, so CopyDataInfo is cleared.
      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      RedrawGrid();

      _isChanged = true;
      grdEventConditionList.SelectedRows = selectedRowList;
      RedrawButtons();
    }

    /// <summary>
    /// [イベント条件一覧]グリッドのセル選択変更を通知したときの処理です。
    /// </summary>
    private void grdEventConditionList_SelChange(object sender, EventArgs e)
    {
      RedrawButtons();
    }
    #endregion

    #region メニュー
    /// <summary>
    /// メニュー項目の[設定値のコピー]が押下できるときはtrue
    /// </summary>
    public override bool IsMenuCopySettingEnabled()
    {
      // Copy is offered in every state; even a selection of empty slots copies null entries.
      return true;
    }

    /// <summary>
    /// メニュー項目の[設定値の貼り付け]が押下できるときはtrue
    /// </summary>
    public override bool IsMenuPasteSettingEnabled()
    {
      // Paste is allowed only for data copied from a control with the same Name and the same grid
      // Name whose CopyData has not been cleared; MenuPasteSetting clears CopyData when a paste
      // overlaps the copied rows.
      CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;

      // コピー情報が無いとき
      if (copyDataInfo == null)
      {
        return false;
      }

      // クラスが異なるとき
      if (copyDataInfo.ClassName != this.Name)
      {
        return false;
      }

      // グリッドが異なるとき
      if (copyDataInfo.GridName != grdEventConditionList.Name)
      {
        return false;
      }

      // 何も格納されていないとき
      if (copyDataInfo.CopyData == null)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// メニュー項目の[上欄へ詰める]が押下できるときはtrue
    /// </summary>
    public override bool IsMenuUpperSettingEnabled()
    {
      return true;
    }

    /// <summary>
    /// メニュー処理の[設定値のコピー]が押下されたときの処理を行います
    /// </summary>
    public override void MenuCopySetting()
    {
      if (!IsMenuCopySettingEnabled())
      {
        return;
      }

      // The class name and grid name recorded here are what IsMenuPasteSettingEnabled later
      // compares.
      CopyDataInfo copyDataInfo = new CopyDataInfo();

      // クラス名を記録
      copyDataInfo.ClassName = this.Name;

      // グリッド名を記録
      copyDataInfo.GridName = grdEventConditionList.Name;

      // データを記録
      List<EventConditionData> eventConditionDataList = new List<EventConditionData>();
      int sIdx = _settingControl.SettingIndex;
      DataManager dataManager = DataManager.GetInstance();
      EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;
      List<int> selectedRowList = grdEventConditionList.SelectedRows;
      for (int i = 0 ; i < selectedRowList.Count ; i++)
      {
        int idx = selectedRowList[i] - grdEventConditionList.Rows.Fixed;
        // Stores the array entries themselves, nulls for empty slots included, not clones;
        // MenuPasteSetting clones each entry when it pastes.
        eventConditionDataList.Add(eventConditionDataArray[idx]);
      }
      copyDataInfo.CopyData = eventConditionDataList;

      // 対象行番号（表示上の位置とは異なる）を記録
      copyDataInfo.RowList = selectedRowList;

      // Publishing the info on AppManager makes it visible to IsMenuPasteSettingEnabled, and
      // RedrawToolBar refreshes the paste button state.
      AppManager.GetInstance().CopyDataInfo = copyDataInfo;
      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// メニュー処理の[設定値の貼り付け]が押下されたときの処理を行います
    /// </summary>
    public override void MenuPasteSetting()
    {
      if (!IsMenuPasteSettingEnabled())
      {
        return;
      }

      AppCheckResult checkResult;

      // デバイス変更前の設定とデータを保持しておき、処理失敗時はロールバックする
      int sIdx = _settingControl.SettingIndex;
      DataManager dataManager = DataManager.GetInstance();
      // backupSettingArray refers to the live array and is edited in place during the paste; the
      // actual snapshots are backupEventConditionDataArray and backupDeviceArray.
      EventConditionData[] backupSettingArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;
      EventConditionData[] backupEventConditionDataArray = new EventConditionData[backupSettingArray.Length];
      // Array.Copy copies only the references, so the snapshots share condition and device objects
      // with the live arrays.
      Array.Copy(backupSettingArray, backupEventConditionDataArray, backupSettingArray.Length);
      DeviceData[] backupDeviceDataArray = DataManager.GetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex);
      DeviceData[] backupDeviceArray = new DeviceData[backupDeviceDataArray.Length];
      Array.Copy(backupDeviceDataArray, backupDeviceArray, backupDeviceDataArray.Length);

      // コピーデータの取得
      CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
      // The cast relies on MenuCopySetting storing a List<EventConditionData> as CopyData.
      List<EventConditionData> copyList = (List<EventConditionData>)copyDataInfo.CopyData;

      // 貼り付け
      for (int i2 = 0 ; i2 < copyList.Count ; i2++)
      {
        // Target slot = i2 + top selected slot; for example, three copied entries pasted with the
        // top selection at slot 5 go to slots 5, 6 and 7, and slots past the array end are
        // skipped.
        int idx = i2 + (grdEventConditionList.SelectedTopRow - grdEventConditionList.Rows.Fixed);

        // 範囲外チェック
        if (idx >= backupSettingArray.Length)
        {
          continue;
        }

        // デバイス数の確認
        List<int> removeDeviceIndexList = new List<int>();
        List<int> checkingDeviceIndexList = new List<int>();
        checkingDeviceIndexList.Add(idx);
        // On an error, both arrays are restored from the snapshots, which also undoes the slots
        // pasted in earlier iterations.
        checkResult = DataManager.CheckDeleteEventConditionDataIndex(sIdx, checkingDeviceIndexList);
        if (checkResult.IsError)
        {
          checkResult.ShowMessageBox(CLASS_CODE, 0);

          // 元に戻す
          dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray = backupEventConditionDataArray;
          DataManager.SetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex, backupDeviceArray);
          return;
        }

        // 格納先にデバイス無しの条件を格納時は既存のデバイスを削除するので、使われていない物とする
        EventConditionData existConditionData = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray[idx];
        // Collects the device indexes used by the condition being overwritten: the single compare
        // entry of a simple condition, or every compare entry of a Compare-type complex condition;
        // other complex types contribute none.
        if (existConditionData != null)
        {
          if (!existConditionData.BComplex)
          {
            EventConditionCompareData eventConditionCompareData = existConditionData.SimpleConditionData;
            if (eventConditionCompareData != null && eventConditionCompareData.IDeviceDataIndex != -1)
            {
              removeDeviceIndexList.Add(eventConditionCompareData.IDeviceDataIndex);
            }
          }
          else if (existConditionData.ComplexType == ComplexType.Compare)
          {
            // ANDの条件のみ対象とする
            for (int j = 0 ; j < existConditionData.ConditionCompareDataArray.Length ; j++)
            {
              EventConditionCompareData eventConditionCompareData = existConditionData.ConditionCompareDataArray[j];
              if (eventConditionCompareData != null && eventConditionCompareData.IDeviceDataIndex != -1)
              {
                removeDeviceIndexList.Add(eventConditionCompareData.IDeviceDataIndex);
              }
            }
          }
        }

        // イベント条件の削除
        dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray[idx] = null;

        // デバイス情報を得る前にコピー情報を格納する
        EventConditionData newConditionData = null;
        if (copyList[i2] != null)
        {
          // Cloning keeps the pasted condition independent of the copied source, which may still
          // be pasted again.
          newConditionData = (EventConditionData)copyList[i2].Clone();

          // 転送要求の登録
          if (!newConditionData.BComplex)
          {
            EventConditionCompareData eventConditionCompareData = newConditionData.SimpleConditionData;
            if (eventConditionCompareData != null && eventConditionCompareData.IDeviceDataIndex != -1)
            {
              // 貼り付けのデバイス数判定
              checkResult = DataManager.CheckAddDeviceDataCount(_settingControl.SettingType, _settingControl.SettingIndex, out int improperCount);
              if (checkResult.IsError)
              {
                checkResult.ShowMessageBox(CLASS_CODE, 0);

                // 元に戻す
                dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray = backupEventConditionDataArray;
                DataManager.SetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex, backupDeviceArray);
                return;
              }

              DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex);
              // The source device is read from the pre-paste snapshot using the copied condition's
              // original device index.
              DeviceData sourceDeviceData = backupDeviceArray[eventConditionCompareData.IDeviceDataIndex];
              if (sourceDeviceData == null)
              {
                deviceDataArray[improperCount] = null;
              }
              else
              {
                deviceDataArray[improperCount] = (DeviceData)sourceDeviceData.Clone();
              }

              // デバイス登録後の場所に入れ替える
              newConditionData.SimpleConditionData.IDeviceDataIndex = improperCount;
            }
          }
          else if (newConditionData.ComplexType == ComplexType.Compare)
          {
            // ANDの条件のみ対象とする
            for (int j = 0 ; j < newConditionData.ConditionCompareDataArray.Length ; j++)
            {
              EventConditionCompareData eventConditionCompareData = newConditionData.ConditionCompareDataArray[j];
              if (eventConditionCompareData != null && eventConditionCompareData.IDeviceDataIndex != -1)
              {
                // 貼り付けのデバイス数判定
                checkResult = DataManager.CheckAddDeviceDataCount(_settingControl.SettingType, _settingControl.SettingIndex, out int improperCount);
                if (checkResult.IsError)
                {
                  checkResult.ShowMessageBox(CLASS_CODE, 0);

                  // 元に戻す
                  dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray = backupEventConditionDataArray;
                  DataManager.SetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex, backupDeviceArray);

                  return;
                }

                DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex);
                DeviceData sourceDeviceData = backupDeviceArray[eventConditionCompareData.IDeviceDataIndex];
                if (sourceDeviceData == null)
                {
                  deviceDataArray[improperCount] = null;
                }
                else
                {
                  deviceDataArray[improperCount] = (DeviceData)sourceDeviceData.Clone();
                }

                // Each compare entry is redirected to the device slot just filled, in the same way
                // as for a simple condition.
                newConditionData.ConditionCompareDataArray[j].IDeviceDataIndex = improperCount;
              }
            }
          }

          // Stored only when the copied entry is non-null, so pasting a copied empty slot leaves
          // the target empty.
          dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray[idx] = newConditionData;
        }

        // 不要な転送要求の削除
        DeviceData[] deviceDataArray2;
        // The overwritten condition's device slots are set to null after the new condition has
        // been stored.
        foreach (var removeDeviceIndex in removeDeviceIndexList)
        {
          deviceDataArray2 = DataManager.GetDeviceDataArray(_settingControl.SettingType, _settingControl.SettingIndex);
          deviceDataArray2[removeDeviceIndex] = null;
        }
      }

      // 貼り付け先と、貼り付け元の情報を更新
      dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray = backupSettingArray;

      // Ctrl+C貼り付け用データのグリッドの範囲チェック
      int r;
      // Compares target rows with the copied rows in grid-row terms; for example, copied rows
      // {3,4} pasted at top row 4 give 4 and 5, and the overlap on 4 clears CopyData and disables
      // further paste.
      for (int i = 0 ; i < copyList.Count ; i++)
      {
        r = i + grdEventConditionList.SelectedTopRow;
        if (copyDataInfo.RowList.Contains(r))
        {
          copyDataInfo.CopyData = null;
        }
      }

      RedrawGrid();

      _isChanged = true;

      RedrawButtons();

      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// メニュー処理の[上欄へ詰める]が押下されたときの処理を行います
    /// </summary>
    public override void MenuUpperSetting()
    {
      if (!IsMenuUpperSettingEnabled())
      {
        return;
      }

      // Packs the non-null entries to the front in their original order and maps each old slot to
      // its new one; for example, [A,null,B] becomes [A,B,null] with {0→0, 2→1}.
      Dictionary<int, int> replaceIndex = new Dictionary<int, int>();

      int sIdx = _settingControl.SettingIndex;
      DataManager dataManager = DataManager.GetInstance();
      EventConditionData[] eventConditionDataArray = dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray;
      EventConditionData[] newEventConditionDataArray = new EventConditionData[eventConditionDataArray.Length];

      int newIdx = 0;
      for (int Idx = 0 ; Idx < eventConditionDataArray.Length ; Idx++)
      {
        if (eventConditionDataArray[Idx] != null)
        {
          replaceIndex.Add(Idx, newIdx);
          newEventConditionDataArray[newIdx] = eventConditionDataArray[Idx];
          newIdx++;
        }
      }

      // イベント条件のインデックスを入れ替える
      DataManager.ReplaceEventConditionDataIndex(sIdx, replaceIndex);

      dataManager.SettingData.EventSettingDataArray[sIdx].EventConditionDataArray = newEventConditionDataArray;

      AppManager.GetInstance().CopyDataInfo = null;
      AppManager.GetInstance().RedrawToolBar();

      RedrawGrid();

      _isChanged = true;

      // After compacting, the cursor moves to the first data row.
      grdEventConditionList.Row = grdEventConditionList.Rows.Fixed;
      RedrawButtons();

      AppManager.GetInstance().RedrawToolBar();
    }

    /// <summary>
    /// メニュー処理の[再表示]が押下されたときの処理を行います
    /// </summary>
    public override void MenuRedraw()
    {
      // Refills the grid from the current DataManager state without changing any data.
      RedrawGrid();
    }

    /// <summary>
    /// [入力項目一覧]グリッドのダブルクリックイベントを通知したときの処理です。
    /// </summary>
    private void grdEventConditionList_DoubleClick(object sender, EventArgs e)
    {
      // Double-clicks on the row header, judged by the mouse Y position, are ignored; EventArgs
      // that are not MouseEventArgs skip this test.
      if (e is MouseEventArgs && grdEventConditionList.IsRowHeader(((MouseEventArgs)e).Y))
      {
        return;
      }

      // 編集ボタンに割り当て
      if (btnEdit.Visible && btnEdit.Enabled)
      {
        btnEdit_Click(sender, e);
      }
    }

    /// <summary>
    /// グリッドのキーダウンイベントを通知したときの処理です。
    /// </summary>
    private void grdEventConditionList_KeyDown(object sender, KeyEventArgs e)
    {
      // The C and V cases act only when Control is the sole modifier, so Ctrl+Shift+C is ignored;
      // Delete uses the Delete button's enable state.
      switch (e.KeyCode)
      {
        // Delete
        case Keys.Delete:
          // 削除ボタンに割り当て
          if (btnDelete.Visible && btnDelete.Enabled)
          {
            btnDelete_Click(sender, e);
          }
          break;

        // Ctrl+C
        case Keys.C:
          if (e.Modifiers == Keys.Control)
          {
            if (IsMenuCopySettingEnabled())
            {
              MenuCopySetting();
            }
          }
          break;

        // Ctrl+V
        case Keys.V:
          if (e.Modifiers == Keys.Control)
          {
            if (IsMenuPasteSettingEnabled())
            {
              MenuPasteSetting();
            }
          }
          break;
      }
    }
    #endregion

    #region コンテキストメニュー
    /// <summary>
    /// コンテキストメニューが開いたときの処理です
    /// </summary>
    private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      // Enable states are recomputed each time the menu opens, so they follow the current
      // selection and copy data.
      contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
      contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();

      // 削除ボタンの使用可否を表示上の削除メニューに割り当て
      contextMenuDelete.Enabled = (btnDelete.Visible && btnDelete.Enabled);
    }

    /// <summary>
    /// コンテキストメニューの[設定値のコピー]をクリックしたときの処理です
    /// </summary>
    private void contextMenuCopySetting_Click(object sender, EventArgs e)
    {
      if (IsMenuCopySettingEnabled())
      {
        MenuCopySetting();

        // [設定値の貼り付け]の有効可否が更新され、ツールバーが再描画される。
        AppManager.GetInstance().RedrawToolBar();
      }
    }

    /// <summary>
    /// コンテキストメニューの[設定値の貼り付け]をクリックしたときの処理です
    /// </summary>
    private void contextMenuPasteSetting_Click(object sender, EventArgs e)
    {
      if (IsMenuPasteSettingEnabled())
      {
        MenuPasteSetting();
      }
    }

    /// <summary>
    /// コンテキストメニューの[解除]をクリックしたときの処理です
    /// </summary>
    private void contextMenuDelete_Click(object sender, EventArgs e)
    {
      // 削除ボタンに割り当て
      if (btnDelete.Visible && btnDelete.Enabled)
      {
        // The context-menu delete follows the same enable rule as the Delete button.
        btnDelete_Click(sender, e);
      }
    }

    #endregion

    #region 入力チェック
    /// <summary>
    /// ページの必須チェックを行います
    /// </summary>
    /// <returns>入力チェックの結果</returns>
    public override AppCheckResult CheckPageRequired()
    {
      // Returns the check result without showing a message, unlike LeavePage.
      return CheckRequired();
    }
    #endregion

    #region コンポーネント デザイナ
    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
    protected override void Dispose(bool disposing)
    {
      // The components container owns the grid and the context menu, which InitializeComponent
      // creates with it.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(EventConditionControl));
      this.lblLoggingEventTitle = new Label();
      this.btnInsert = new Button();
      this.btnDown = new Button();
      this.btnUp = new Button();
      this.btnDelete = new Button();
      this.btnEdit = new Button();
      this.grdEventConditionList = new CustomFlexGrid(this.components);
      this.contextMenuStrip = new ContextMenuStrip(this.components);
      this.contextMenuCopySetting = new ToolStripMenuItem();
      this.contextMenuPasteSetting = new ToolStripMenuItem();
      this.toolStripSeparator = new ToolStripSeparator();
      this.contextMenuDelete = new ToolStripMenuItem();
      this.lblNotContinuous = new Label();
      ((ISupportInitialize)(this.grdEventConditionList)).BeginInit();
      this.contextMenuStrip.SuspendLayout();
      this.SuspendLayout();
      //
      // lblLoggingEventTitle
      //
      resources.ApplyResources(this.lblLoggingEventTitle, "lblLoggingEventTitle");
      this.lblLoggingEventTitle.Name = "lblLoggingEventTitle";
      //
      // btnInsert
      //
      resources.ApplyResources(this.btnInsert, "btnInsert");
      this.btnInsert.Name = "btnInsert";
      this.btnInsert.UseVisualStyleBackColor = true;
      this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
      //
      // btnDown
      //
      resources.ApplyResources(this.btnDown, "btnDown");
      this.btnDown.Name = "btnDown";
      this.btnDown.UseVisualStyleBackColor = true;
      this.btnDown.Click += new EventHandler(this.btnDown_Click);
      //
      // btnUp
      //
      resources.ApplyResources(this.btnUp, "btnUp");
      this.btnUp.Cursor = Cursors.Default;
      this.btnUp.Name = "btnUp";
      this.btnUp.UseVisualStyleBackColor = true;
      this.btnUp.Click += new EventHandler(this.btnUp_Click);
      //
      // btnDelete
      //
      resources.ApplyResources(this.btnDelete, "btnDelete");
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
      //
      // btnEdit
      //
      resources.ApplyResources(this.btnEdit, "btnEdit");
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.UseVisualStyleBackColor = true;
      this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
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
      this.grdEventConditionList.ItemName = Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
      this.grdEventConditionList.Name = "grdEventConditionList";
      this.grdEventConditionList.Rows.Count = 65;
      this.grdEventConditionList.Rows.DefaultSize = 16;
      this.grdEventConditionList.SelectedCols = (List<int>)resources.GetObject("grdEventConditionList.SelectedCols");
      this.grdEventConditionList.SelectedRows = (List<int>)resources.GetObject("grdEventConditionList.SelectedRows");
      this.grdEventConditionList.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
      this.grdEventConditionList.StyleInfo = resources.GetString("grdEventConditionList.StyleInfo");
      this.grdEventConditionList.KeyDown += new KeyEventHandler(this.grdEventConditionList_KeyDown);
      this.grdEventConditionList.SelChange += new EventHandler(this.grdEventConditionList_SelChange);
      this.grdEventConditionList.DoubleClick += new EventHandler(this.grdEventConditionList_DoubleClick);
      //
      // contextMenuStrip
      //
      this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
        this.contextMenuCopySetting,
        this.contextMenuPasteSetting,
        this.toolStripSeparator,
        this.contextMenuDelete});
      this.contextMenuStrip.Name = "contextMenuStrip";
      resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
      this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);
      //
      // contextMenuCopySetting
      //
      resources.ApplyResources(this.contextMenuCopySetting, "contextMenuCopySetting");
      this.contextMenuCopySetting.Name = "contextMenuCopySetting";
      this.contextMenuCopySetting.Click += new EventHandler(this.contextMenuCopySetting_Click);
      //
      // contextMenuPasteSetting
      //
      resources.ApplyResources(this.contextMenuPasteSetting, "contextMenuPasteSetting");
      this.contextMenuPasteSetting.Name = "contextMenuPasteSetting";
      this.contextMenuPasteSetting.Click += new EventHandler(this.contextMenuPasteSetting_Click);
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
      this.contextMenuDelete.Click += new EventHandler(this.contextMenuDelete_Click);
      //
      // lblNotContinuous
      //
      resources.ApplyResources(this.lblNotContinuous, "lblNotContinuous");
      this.lblNotContinuous.ForeColor = System.Drawing.Color.Red;
      this.lblNotContinuous.Name = "lblNotContinuous";
      //
      // EventConditionControl
      //
      this.AutoScaleMode = AutoScaleMode.None;
      this.Controls.Add(this.lblNotContinuous);
      this.Controls.Add(this.btnInsert);
      this.Controls.Add(this.btnDown);
      this.Controls.Add(this.btnUp);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.grdEventConditionList);
      this.Controls.Add(this.lblLoggingEventTitle);
      resources.ApplyResources(this, "$this");
      this.Name = "EventConditionControl";
      ((ISupportInitialize)(this.grdEventConditionList)).EndInit();
      this.contextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
