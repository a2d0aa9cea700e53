/*
 * Edits the report trigger of one report setting. The trigger is either one simple condition or
 * one of three complex lists: compare conditions joined by OR or AND, a count condition set, or an
 * ordered sequence of conditions. All edits go straight into the ReportTriggerData that the
 * DataManager singleton holds for the current setting index. EnterPage loads the stored flags into
 * the controls. DataChanged and RedrawControls keep panel visibility and the stored BComplex and
 * ComplexType in step with the radio buttons, and RedrawGrid and RedrawButtons repaint the grids
 * and button states from the stored arrays. LeavePage rebuilds the trigger from the controls, runs
 * the required and consistency checks, rebuilds device data and commits. Two eight-slot backup
 * arrays keep the OR and AND compare lists apart, because both share one stored compare array.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.PageCtrl
{
    /// <summary>
    /// 画面部品（レポートトリガ画面）
    /// </summary>
    public class ReportTriggerControl : PageControl
    {
        #region フィールド（定数）

        /// <summary>
        /// エラー出力用Class区分コード
        /// </summary>
        private const ushort CLASS_CODE = 1283;
        /// <summary>
        /// シンプルグリッドの行
        /// </summary>
        private const int SIMPLE_GRID_ROW = 1;

        #endregion

        #region フィールド（Dispose, InitializeComponent）

        /// <summary>
        /// Container for the custom controls and the context menu created in InitializeComponent.
        /// Dispose releases it, and with it everything registered in it, only when disposing is
        /// true and the container exists.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region ボタンイベント関数

        #region btnEditSimple_Click

        /// <summary>
        /// 編集ボタンのClick処理
        /// </summary>
        private void btnEditSimple_Click(object sender, EventArgs e)
        {
            // The stored trigger data is read before the dialog opens. After the dialog, only the
            // length of its compare array is used, to size the fresh backup arrays.
            int settingNo = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            // The using block disposes the dialog whatever the result. Only an OK result changes
            // this page's state.
            using (TriggerConditionCompareForm triggerConditionCompareForm = new TriggerConditionCompareForm())
            {
                triggerConditionCompareForm.SettingType = _settingControl.SettingType;
                triggerConditionCompareForm.SettingIndex = _settingControl.SettingIndex;
                // -1 is passed as the condition index here, whereas the grid edit paths pass the
                // data index of the selected row. IsSaveCondition is false in both cases.
                triggerConditionCompareForm.ConditionIndex = -1;
                triggerConditionCompareForm.IsSaveCondition = false;

                if (triggerConditionCompareForm.ShowDialog() == DialogResult.OK)
                {
                    // After an accepted simple edit, both the OR and AND backups become empty
                    // arrays of the compare array's length. Switching combination later therefore
                    // copies nulls into the compare array rather than a list saved before this
                    // edit.
                    conditionCompareAndDataArrayBk
                        = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];
                    conditionCompareOrDataArrayBk
                        = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];

                    // The page is marked changed, and RedrawGrid repaints from whatever the stored
                    // trigger data now holds.
                    _isChanged = true;
                    RedrawGrid();
                }
            }
        }

        #endregion

        #region btnEdit_Click

        /// <summary>
        /// 編集ボタンのClick処理
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // コピー情報クリア
            AppManager.GetInstance().CopyDataInfo = null;
            // Clearing the shared copy info before any dialog opens disables paste until the user
            // copies again. The toolbar is redrawn so its copy and paste items follow that change.
            AppManager.GetInstance().RedrawToolBar();

            int settingNo = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            // Only the compare array length is used from this object, to size the replacement
            // backups after an accepted dialog.
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            // GetComplexType maps both OR and AND to Compare, so the Compare case checks the OR
            // radio button again to choose between the two dialogs.
            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        // OR lists are edited in TriggerConditionCompareForm. The AND branch below
                        // opens ConditionCountOrderForm instead and passes ComplexType Compare.
                        if (rdoComplexTypeOr.BoolValue)
                        {
                            using (TriggerConditionCompareForm triggerConditionCompareForm = new TriggerConditionCompareForm())
                            {
                                triggerConditionCompareForm.SettingType = _settingControl.SettingType;
                                triggerConditionCompareForm.SettingIndex = _settingControl.SettingIndex;
                                // The condition index is the data index of the top selected row,
                                // that is the grid row minus the fixed rows. For example, with one
                                // fixed row, grid row 3 edits slot 2.
                                triggerConditionCompareForm.ConditionIndex = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
                                triggerConditionCompareForm.IsSaveCondition = false;

                                if (triggerConditionCompareForm.ShowDialog() == DialogResult.OK)
                                {
                                    // Accepting an OR edit discards the saved AND list. The AND
                                    // backup becomes all nulls, so switching to AND afterwards
                                    // restores an empty compare array.
                                    conditionCompareAndDataArrayBk
                                        = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];

                                    _isChanged = true;
                                    RedrawGrid();
                                }
                            }

                        }
                        else
                        {
                            // AND conditions go through the count/order dialog, which receives the
                            // compare type and the same slot index scheme as the OR path.
                            using (ConditionCountOrderForm conditionCountOrderForm = new ConditionCountOrderForm())
                            {
                                conditionCountOrderForm.SettingType = _settingControl.SettingType;
                                conditionCountOrderForm.SettingIndex = _settingControl.SettingIndex;
                                // EventConditionIndex is always -1 from this page. ComplexType
                                // tells the shared dialog which of the three lists it is editing.
                                conditionCountOrderForm.EventConditionIndex = -1;
                                conditionCountOrderForm.ComplexType = complexType;
                                conditionCountOrderForm.ConditionIndex = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;

                                if (conditionCountOrderForm.ShowDialog() == DialogResult.OK)
                                {
                                    // Accepting an AND edit discards the saved OR list in the same
                                    // way the OR path discards the AND list.
                                    conditionCompareOrDataArrayBk
                                        = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];

                                    _isChanged = true;
                                    RedrawGrid();
                                }
                            }
                        }
                    }
                    break;
                // The count and order lists both use ConditionCountOrderForm with their own
                // ComplexType and their own grid's selection. Each accepted edit empties both
                // compare backups, as the simple edit does.
                case ComplexType.Count:
                    {
                        using (ConditionCountOrderForm conditionCountOrderForm = new ConditionCountOrderForm())
                        {
                            conditionCountOrderForm.SettingType = _settingControl.SettingType;
                            conditionCountOrderForm.SettingIndex = _settingControl.SettingIndex;
                            conditionCountOrderForm.EventConditionIndex = -1;
                            conditionCountOrderForm.ComplexType = complexType;
                            // The index comes from grdComplexCount, the only complex grid shown in
                            // count mode. Using another grid's selection here would target the
                            // wrong slot.
                            conditionCountOrderForm.ConditionIndex = grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed;

                            if (conditionCountOrderForm.ShowDialog() == DialogResult.OK)
                            {
                                conditionCompareAndDataArrayBk
                                    = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];
                                conditionCompareOrDataArrayBk
                                    = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];

                                _isChanged = true;
                                RedrawGrid();
                            }
                        }
                    }
                    break;
                case ComplexType.Order:
                    {
                        using (ConditionCountOrderForm conditionCountOrderForm = new ConditionCountOrderForm())
                        {
                            conditionCountOrderForm.SettingType = _settingControl.SettingType;
                            conditionCountOrderForm.SettingIndex = _settingControl.SettingIndex;
                            conditionCountOrderForm.EventConditionIndex = -1;
                            conditionCountOrderForm.ComplexType = complexType;
                            // The order list index is taken from grdComplexOrder. Each slot maps
                            // one to one to the grid rows below the fixed rows.
                            conditionCountOrderForm.ConditionIndex = grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed;

                            if (conditionCountOrderForm.ShowDialog() == DialogResult.OK)
                            {
                                conditionCompareAndDataArrayBk
                                    = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];
                                conditionCompareOrDataArrayBk
                                    = new TriggerConditionCompareData[reportTriggerData.ConditionCompareDataArray.Length];

                                _isChanged = true;
                                RedrawGrid();
                            }
                        }
                    }
                    break;
            }
        }

        #endregion

        #region btnDelete_Click

        /// <summary>
        /// 削除ボタンのクリック処理
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int settingNo = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            // The same trigger object is read in both passes below. Deletion nulls its arrays in
            // place instead of replacing them.
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            // 指定行の入力を削除して良いかの確認をして、入力されている行を判定する
            int inputCount = 0;
            // The first pass only counts how many selected slots already hold a condition, using
            // grid row minus fixed rows as the slot index. If only empty rows are selected, an
            // error is shown and nothing is deleted.
            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        // SelectedRows holds grid row numbers, fixed rows included. Each loop
                        // subtracts Rows.Fixed before indexing the array.
                        List<int> rowList = grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                            if (reportTriggerData.ConditionCompareDataArray[minimumData] != null)
                            {
                                inputCount++;
                            }
                        }
                    }
                    break;
                case ComplexType.Count:
                    {
                        List<int> rowList = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                            if (reportTriggerData.ConditionCountDataArray[minimumData] != null)
                            {
                                inputCount++;
                            }
                        }
                    }
                    break;
                case ComplexType.Order:
                    {
                        List<int> rowList = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                            if (reportTriggerData.ConditionOrderDataArray[minimumData] != null)
                            {
                                inputCount++;
                            }
                        }
                    }
                    break;
            }
            // A count of zero means every selected slot is already empty, so the confirmation
            // dialog is never shown.
            if (inputCount == 0)
            {
                AppError appError;
                appError = new DeleteDataNoneError(CLASS_CODE, 0);
                appError.ShowMessageBox();
                return;
            }

            // 指定行の入力を削除して良いかを確認する
            CtrlError error = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0,
                                             Resources.DeleteConfirmMessage);
            // Any answer other than OK leaves every slot untouched.
            DialogResult dialogResult = error.ShowMessageBox();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            // The second pass nulls each selected slot in place. The remaining entries keep their
            // positions and leave gaps, which MenuUpperSetting can close later.
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        List<int> rowList = grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                            // Slots are nulled one by one. No shifting happens, so slot numbers of
                            // the conditions that remain do not change.
                            reportTriggerData.ConditionCompareDataArray[minimumData] = null;
                        }
                        // 仮想デバイスの再構築
                        DataManager.OptimizeDeviceData(
                            _settingControl.SettingType, _settingControl.SettingIndex);

                        // After the virtual devices are rebuilt, the copy info is cleared so paste
                        // stays disabled until a new copy. The page is then marked changed and the
                        // grid redrawn. All three cases follow the same order.
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        _isChanged = true;
                        RedrawGrid();
                    }
                    break;
                case ComplexType.Count:
                    {
                        List<int> rowList = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                            reportTriggerData.ConditionCountDataArray[minimumData] = null;
                        }
                        // 仮想デバイスの再構築
                        DataManager.OptimizeDeviceData(
                            _settingControl.SettingType, _settingControl.SettingIndex);

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        _isChanged = true;
                        RedrawGrid();
                    }
                    break;
                case ComplexType.Order:
                    {
                        List<int> rowList = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                            reportTriggerData.ConditionOrderDataArray[minimumData] = null;
                        }
                        // 仮想デバイスの再構築
                        DataManager.OptimizeDeviceData(
                            _settingControl.SettingType, _settingControl.SettingIndex);

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        _isChanged = true;
                        RedrawGrid();
                    }
                    break;
            }
        }

        #endregion

        #region btnUp_Click

        /// <summary>
        /// 上へボタンのクリック処理
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            int settingNo = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            // Moves change only element order within the stored arrays. Unlike delete, they do not
            // rebuild device data here; LeavePage does that.
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        // Each selected slot is swapped with the one above it, and its grid row
                        // number is decremented so the selection can follow the moved entries.
                        // RedrawButtons disables Up when slot 0 is selected, which keeps
                        // minimumData - 1 inside the array.
                        List<int> rowList = grdComplexCompare.SelectedRows;
                        // The loop runs from the first list entry. With an ascending list, a
                        // contiguous block moves up intact. Example: slots [A,B,C,D] with B and C
                        // selected; swapping 1↔0 gives [B,A,C,D], then swapping 2↔1 gives
                        // [B,C,A,D].
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                            TriggerConditionCompareData[] array = reportTriggerData.ConditionCompareDataArray;
                            AppUtil.Swap<TriggerConditionCompareData>(ref array[minimumData], ref array[minimumData - 1]);
                            // rowList is the grid's own list. The adjusted row numbers are written
                            // back to SelectedRows after redrawing.
                            rowList[i] = rowList[i] - 1;
                        }

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        // RedrawGrid already calls RedrawButtons with the old selection. The
                        // selection is then moved to the shifted rows, and the buttons are
                        // recomputed for it.
                        RedrawGrid();
                        _isChanged = true;

                        grdComplexCompare.SelectedRows = rowList;
                        RedrawButtons();
                    }
                    break;
                case ComplexType.Count:
                    {
                        // The count list uses the same swap. Its button rules in RedrawButtons
                        // keep both neighbours inside the array.
                        List<int> rowList = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                            ConditionData[] array = reportTriggerData.ConditionCountDataArray;
                            AppUtil.Swap<ConditionData>(ref array[minimumData], ref array[minimumData - 1]);
                            rowList[i] = rowList[i] - 1;
                        }

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        grdComplexCount.SelectedRows = rowList;
                        RedrawButtons();
                    }
                    break;
                case ComplexType.Order:
                    {
                        // The order list moves whole ConditionOrderData entries, timeout included,
                        // since the swap exchanges object references.
                        List<int> rowList = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                            ConditionOrderData[] array = reportTriggerData.ConditionOrderDataArray;
                            AppUtil.Swap<ConditionOrderData>(ref array[minimumData], ref array[minimumData - 1]);
                            rowList[i] = rowList[i] - 1;
                        }

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        grdComplexOrder.SelectedRows = rowList;
                        RedrawButtons();
                    }
                    break;
            }
        }

        #endregion

        #region btnDown_Click

        /// <summary>
        /// 下へボタンのクリック処理
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            int settingNo = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            // The same trigger data is used as in btnUp_Click. Only the swap direction and the
            // loop order differ.
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        List<int> rowList = grdComplexCompare.SelectedRows;
                        // The loop runs from the last list entry, so an ascending block moves down
                        // without entries overtaking each other. Example: [A,B,C,D] with B and C
                        // selected becomes [A,B,D,C] after swapping 2↔3, then [A,D,B,C] after
                        // swapping 1↔2.
                        for (int i = rowList.Count - 1; i >= 0; i--)
                        {
                            int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                            TriggerConditionCompareData[] array = reportTriggerData.ConditionCompareDataArray;
                            // RedrawButtons disables Down whenever the last usable slot is
                            // selected, which keeps minimumData + 1 inside the array.
                            AppUtil.Swap<TriggerConditionCompareData>(ref array[minimumData], ref array[minimumData + 1]);
                            // The grid row number is incremented so the restored selection follows
                            // the entry to its new row.
                            rowList[i] = rowList[i] + 1;
                        }

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        // Restoring the selection before RedrawButtons lets Up and Down reflect
                        // where the moved block now sits.
                        grdComplexCompare.SelectedRows = rowList;
                        RedrawButtons();
                    }
                    break;
                case ComplexType.Count:
                    {
                        List<int> rowList = grdComplexCount.SelectedRows;
                        for (int i = rowList.Count - 1; i >= 0; i--)
                        {
                            int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                            ConditionData[] array = reportTriggerData.ConditionCountDataArray;
                            AppUtil.Swap<ConditionData>(ref array[minimumData], ref array[minimumData + 1]);
                            rowList[i] = rowList[i] + 1;
                        }

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        grdComplexCount.SelectedRows = rowList;
                        RedrawButtons();
                    }
                    break;
                case ComplexType.Order:
                    {
                        List<int> rowList = grdComplexOrder.SelectedRows;
                        for (int i = rowList.Count - 1; i >= 0; i--)
                        {
                            int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                            ConditionOrderData[] array = reportTriggerData.ConditionOrderDataArray;
                            AppUtil.Swap<ConditionOrderData>(ref array[minimumData], ref array[minimumData + 1]);
                            rowList[i] = rowList[i] + 1;
                        }

                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        grdComplexOrder.SelectedRows = rowList;
                        RedrawButtons();
                    }
                    break;
            }
        }

        #endregion

        #endregion

        #region 内部インタフェース

        #region ReportTriggerControl

        /// <summary>
        /// レポートトリガコントロールのコンストラクタ
        /// </summary>
        public ReportTriggerControl()
        {
            // InitializeComponent must run first, because everything below configures controls
            // that it creates.
            InitializeComponent();

            // ItemName values name the controls in the required-input errors that CheckRequired
            // builds.
            grdComplexOrder.ItemName = Resources.ReportTriggerControlGrdComplexOrderItemName;
            grdComplexCount.ItemName = Resources.ReportTriggerControlGrdComplexCountItemName;
            grdComplexCompare.ItemName = Resources.ReportTriggerControlGrdComplexCompareItemName;
            lblCountConditionType.ItemName = Resources.ReportTriggerControlLblCountConditionTypeItemName;
            // This read-only text box shows a fixed condition text. RedrawControls shows it in
            // place of the combo box while count-over is selected.
            lblCountConditionType.StringValue = Resources.CountConditionTypeText;
            cmbCountConditionType.ItemName = Resources.ReportTriggerControlCmbCountConditionTypeItemName;
            txtCount.ItemName = Resources.ReportTriggerControlTxtCountItemName;
            grdSimple.ItemName = Resources.ReportTriggerControlGrdSimpleItemName;

            // Styles.Add registers a style in that grid's own collection, so each grid gets its
            // own Enabled and Disabled pair. RedrawGrid picks one of them per row.
            cellStyleCompareEnabled = grdComplexCompare.Styles.Add("Enabled");
            cellStyleCompareEnabled.BackColor = Color.AliceBlue;
            cellStyleCountEnabled = grdComplexCount.Styles.Add("Enabled");
            cellStyleCountEnabled.BackColor = Color.AliceBlue;
            cellStyleOrderEnabled = grdComplexOrder.Styles.Add("Enabled");
            cellStyleOrderEnabled.BackColor = Color.AliceBlue;

            // Grey marks rows that cannot be used. RedrawGrid applies it to slots 4 and above
            // while the device data uses high-speed sampling.
            cellStyleCompareDisabled = grdComplexCompare.Styles.Add("Disabled");
            cellStyleCompareDisabled.BackColor = Color.LightGray;
            cellStyleCountDisabled = grdComplexCount.Styles.Add("Disabled");
            cellStyleCountDisabled.BackColor = Color.LightGray;
            cellStyleOrderDisabled = grdComplexOrder.Styles.Add("Disabled");
            cellStyleOrderDisabled.BackColor = Color.LightGray;

            // The grid indexer is [row, column], so these set column 0 of data rows 1 to 3 to the
            // start, end and count labels. CheckRequired reuses the same labels to name a missing
            // slot.
            grdComplexCount[1, 0] = Resources.ComplexCountGridStartText;
            grdComplexCount[2, 0] = Resources.ComplexCountGridEndText;
            grdComplexCount[3, 0] = Resources.ComplexCountGridCountText;

            // Order grid rows 1 to 4 are labelled start, first, second and third. CheckRequired
            // and RedrawGrid treat the start row differently from the rest.
            grdComplexOrder[1, 0] = Resources.ComplexOrderGridStartText;
            grdComplexOrder[2, 0] = Resources.ComplexOrderGridFirstText;
            grdComplexOrder[3, 0] = Resources.ComplexOrderGridSecondText;
            grdComplexOrder[4, 0] = Resources.ComplexOrderGridThirdText;

            // 時間
            CustomIntegerTextBox editor5 = new CustomIntegerTextBox();
            // Column 3 of the order grid edits a time from 1 to 32767, with at most five
            // characters.
            editor5.Max = short.MaxValue;       // 32767
            editor5.Min = 1;
            editor5.MaxLength = 5;
            // The editors attach to whole columns. grdComplexOrder is the one complex grid whose
            // designer setup leaves editing allowed, and its ChangeEdit event is wired to
            // DataChanged.
            grdComplexOrder.Cols[3].Editor = editor5;

            // Column 4 gets a five-character logging-value text box. RedrawGrid fills this column
            // from each entry's ITimeout.
            CustomTextBox editor6 = new CustomNormalLoggingTextBox();
            editor6.MaxLength = 5;
            grdComplexOrder.Cols[4].Editor = editor6;

            // 条件タイプ
            SortedList<int, string> dataMap
                = new SortedList<int, string>();
            // SortedList keeps the combo entries ordered by their CompareConditionType value. None
            // stays in the list, and CheckRequired treats it as missing input while the combo box
            // is shown.
            dataMap.Add((int)CompareConditionType.None, Resources.CompareConditionTypeNoneText);
            dataMap.Add((int)CompareConditionType.Equal, Resources.CompareConditionTypeEqualText);
            dataMap.Add((int)CompareConditionType.NotEqual, Resources.CompareConditionTypeNotEqualText);
            dataMap.Add((int)CompareConditionType.GreaterThanOrEqual, Resources.CompareConditionTypeGreaterThanOrEqualText);
            dataMap.Add((int)CompareConditionType.GreaterThan, Resources.CompareConditionTypeGreaterThanText);
            dataMap.Add((int)CompareConditionType.LessThanOrEqual, Resources.CompareConditionTypeLessThanOrEqualText);
            dataMap.Add((int)CompareConditionType.LessThan, Resources.CompareConditionTypeLessThanText);
            this.cmbCountConditionType.DataMap = dataMap;
            // The combo box starts at None until EnterPage loads the stored count condition type.
            this.cmbCountConditionType.IntValue = (int)CompareConditionType.None;

            // rdoComplexTypeBk is set to the OR radio button here. None of the other methods read
            // it.
            this.rdoComplexTypeBk = this.rdoComplexTypeOr;
        }
        #endregion

        #region EnterPage

        /// <summary>
        /// 画面表示を開始する直前に呼ばれます。
        /// </summary>
        public override void EnterPage()
        {
            // The base class's page entry runs first. StartChange is then called on the shared
            // DataManager before the page reads or changes any trigger data.
            base.EnterPage();

            DataManager dataManager = DataManager.GetInstance();

            dataManager.StartChange();

            int settingNo = _settingControl.SettingIndex;
            // The page always works on ReportSettingDataArray[SettingIndex]. Every handler below
            // looks this object up again instead of caching it.
            ReportTriggerData reportTriggerData = dataManager.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            // The backup for the stored combination is seeded with the current compare list, so
            // switching to the other combination and back restores it. Array.Copy copies
            // references, and it requires the stored array to fit in the eight-slot backup.
            if (reportTriggerData.BComplex &&
                reportTriggerData.ComplexType == ComplexType.Compare &&
                reportTriggerData.CombinationType == CombinationType.Or)
            {
                TriggerConditionCompareData[] triggerConditionCompareDataArray
                    = dataManager.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
                Array.Copy(triggerConditionCompareDataArray, conditionCompareOrDataArrayBk, triggerConditionCompareDataArray.Length);
            }
            else if (reportTriggerData.BComplex &&
                     reportTriggerData.ComplexType == ComplexType.Compare &&
                     reportTriggerData.CombinationType == CombinationType.And)
            {
                TriggerConditionCompareData[] triggerConditionCompareDataArray
                    = dataManager.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
                Array.Copy(triggerConditionCompareDataArray, conditionCompareAndDataArrayBk, triggerConditionCompareDataArray.Length);
            }

            // Controls are loaded from the stored data. OR and AND are checked only for Compare
            // with the matching CombinationType, so at most one of the four complex-type radio
            // buttons is set; none is set if CombinationType is neither.
            this.chkSynchronous.BoolValue = reportTriggerData.BSynchronous;
            this.rdoTriggerTypeSimple.BoolValue = !reportTriggerData.BComplex;
            this.rdoTriggerTypeComplex.BoolValue = reportTriggerData.BComplex;

            this.rdoComplexTypeOr.BoolValue = (reportTriggerData.ComplexType == ComplexType.Compare &&
                                               reportTriggerData.CombinationType == CombinationType.Or);
            this.rdoComplexTypeAnd.BoolValue = (reportTriggerData.ComplexType == ComplexType.Compare &&
                                                reportTriggerData.CombinationType == CombinationType.And);
            // Count and order radio buttons are loaded even in compare or simple mode, so
            // switching modes later shows the stored settings.
            this.rdoComplexTypeCount.BoolValue = (reportTriggerData.ComplexType == ComplexType.Count);
            this.rdoComplexTypeOrder.BoolValue = (reportTriggerData.ComplexType == ComplexType.Order);

            // Only the count type that matches the stored CountType is checked. A value outside
            // the two leaves both radio buttons cleared.
            this.rdoCountTypeEndCondition.BoolValue = (reportTriggerData.CountType == CountType.EndCondition);
            this.rdoCountTypeCountOver.BoolValue = (reportTriggerData.CountType == CountType.CountOver);
            // The combo box and count text box take the stored values whatever mode is selected.
            // RedrawControls later forces GreaterThan if count-over is checked.
            this.cmbCountConditionType.IntValue = (int)reportTriggerData.CountConditionType;
            this.txtCount.IntValue = reportTriggerData.ICount;

            // The timeout checkbox is set after the order-type radio buttons. The stored BTimeout
            // therefore wins over the value that RedrawControls derives from the order type.
            this.rdoOrderTypeDifferentOrder.BoolValue = (reportTriggerData.OrderType == OrderType.DifferentOrder);
            this.rdoOrderTypeComplete.BoolValue = (reportTriggerData.OrderType == OrderType.Complete);
            this.chkTimeout.BoolValue = reportTriggerData.BTimeout;

            // RedrawGrid fills the grids. RedrawControls(null) then applies visibility for the
            // trigger-kind and count-type radio buttons.
            RedrawGrid();
            RedrawControls(null);
            // _isChanged is cleared last, so the page starts out unchanged whatever the control
            // updates above set it to.
            this._isChanged = false;
        }

        #endregion

        #region LeavePage

        /// <summary>
        /// 画面表示を終了する直前に呼ばれます。
        /// </summary>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // The base class's page exit runs first, before the required check or any write to the
            // stored data.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // 入力チェック
            AppCheckResult checkResult = this.CheckRequired();
            // Required-input errors block leaving only when the caller asks for that check.
            // Otherwise they are ignored here, though CheckConsistency below can still report
            // them.
            if (isRequiredCheck && checkResult.IsError)
            {
                checkResult.ShowMessageBox(ReportTriggerControl.CLASS_CODE, 0);
                isCanceled = true;
                return;
            }

            DataManager dm = DataManager.GetInstance();

            // A new ReportTriggerData is built. The simple condition and the three condition
            // arrays are taken over by reference from the stored data, while every flag and type
            // comes from the controls.
            ReportTriggerData reportTriggerData = new ReportTriggerData();
            int settingNo = _settingControl.SettingIndex;
            reportTriggerData.SimpleConditionData
                = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.SimpleConditionData;
            reportTriggerData.ConditionCompareDataArray
                = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
            reportTriggerData.ConditionCountDataArray
                = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCountDataArray;
            reportTriggerData.ConditionOrderDataArray
                = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionOrderDataArray;

            // Synchronous and trigger kind are read straight from their controls. DataChanged has
            // already refused these settings when continuous sampling is in use.
            reportTriggerData.BSynchronous = this.chkSynchronous.BoolValue;
            reportTriggerData.BComplex = this.rdoTriggerTypeComplex.BoolValue;
            // The complex-type radio buttons are tested in sequence, so the last checked one wins.
            // ComplexType keeps the new object's default when none is checked, and CombinationType
            // is written only for OR and AND.
            if (this.rdoComplexTypeOr.BoolValue)
            {
                reportTriggerData.ComplexType = ComplexType.Compare;
                reportTriggerData.CombinationType = CombinationType.Or;
            }
            if (this.rdoComplexTypeAnd.BoolValue)
            {
                reportTriggerData.ComplexType = ComplexType.Compare;
                reportTriggerData.CombinationType = CombinationType.And;
            }
            if (this.rdoComplexTypeCount.BoolValue)
            {
                reportTriggerData.ComplexType = ComplexType.Count;
            }
            if (this.rdoComplexTypeOrder.BoolValue)
            {
                reportTriggerData.ComplexType = ComplexType.Order;
            }
            // CountType, like OrderType below, keeps the new object's default unless one of its
            // radio buttons is checked.
            if (this.rdoCountTypeEndCondition.BoolValue)
            {
                reportTriggerData.CountType = CountType.EndCondition;
            }
            if (this.rdoCountTypeCountOver.BoolValue)
            {
                reportTriggerData.CountType = CountType.CountOver;
            }
            // The combo value is narrowed to sbyte before the cast to CompareConditionType.
            // CheckRequired narrows it the same way when testing for None.
            reportTriggerData.CountConditionType = (CompareConditionType)(sbyte)this.cmbCountConditionType.IntValue;
            reportTriggerData.ICount = this.txtCount.IntValue;

            if (this.rdoOrderTypeDifferentOrder.BoolValue)
            {
                reportTriggerData.OrderType = OrderType.DifferentOrder;
            }
            if (this.rdoOrderTypeComplete.BoolValue)
            {
                reportTriggerData.OrderType = OrderType.Complete;
            }
            // The timeout flag is stored as the checkbox shows it, whether it was set by the user
            // or forced by an order-type choice.
            reportTriggerData.BTimeout = this.chkTimeout.BoolValue;
            // The rebuilt object replaces the stored one before CheckConsistency runs, because
            // that check and the DataManager checks read the stored setting. On failure the page
            // cancels, but the new values stay stored.
            dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData = reportTriggerData;

            // 整合性チェック
            if (!this.CheckConsistency())
            {
                // 整合性に問題がある場合はキャンセルとする
                isCanceled = true;
                return;
            }

            // 仮想デバイスの再構築
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

            // 画面切り替え時に退避用データをクリアする
            conditionCompareOrDataArrayBk
                   = new TriggerConditionCompareData[8];
            // Both backups are reset to eight empty slots on leaving, so the next EnterPage starts
            // from the stored list alone.
            conditionCompareAndDataArrayBk
                = new TriggerConditionCompareData[8];

            // 仮想デバイスの再構築
            DataManager.OptimizeDeviceData(_settingControl.SettingType, _settingControl.SettingIndex);

            // データコミット処理
            try
            {
                // The commit runs after the device rebuild, so the committed data includes the
                // rebuilt devices.
                dm.Commit();
            }
            catch (AppException appException)
            {
                // A commit error is shown to the user, and isCanceled is set to false, so leaving
                // the page goes ahead.
                appException.ShowMessageBox(CLASS_CODE, 0);
                isCanceled = false;
            }
        }

        #endregion

        #region CheckPageRequired

        /// <summary>
        /// ページの入力チェックを行います。
        /// </summary>
        /// <returns>
        /// 入力チェック結果
        /// </returns>
        public override AppCheckResult CheckPageRequired()
        {
            // This is the same required-input check that LeavePage runs. Here the result is
            // returned without showing a message.
            return this.CheckRequired();
        }
        #endregion

        #region IsMenuCopySettingEnabled
        /// <summary>
        /// 編集画面のコピーメニューが押下可能かを判定します。
        /// </summary>
        /// <returns>
        /// 押下可能な場合：true
        /// 押下不可能な場合：false
        /// </returns>
        public override bool IsMenuCopySettingEnabled()
        {
            // Copy applies only to the complex lists, so there is never anything to copy in simple
            // mode.
            if (!this.rdoTriggerTypeComplex.Checked)
            {
                return false;
            }

            ComplexType complexType = GetComplexType();
            // Under high-speed sampling only the first four slots can be used. A selected row
            // whose data index is outside 0 to 3 disables copy; for example, with one fixed row,
            // grid rows 2 and 5 give indices 1 and 4, and 4 fails.
            if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex))
            {
                switch (complexType)
                {
                    case ComplexType.Compare:
                        {
                            List<int> rowList = grdComplexCompare.SelectedRows;
                            for (int i = 0; i < rowList.Count; i++)
                            {
                                int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                                // A negative index comes from a selected fixed row. It disables
                                // copy just as a slot beyond the high-speed limit does.
                                if (minimumData < 0 || minimumData >= 4)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                    case ComplexType.Count:
                        {
                            List<int> rowList = grdComplexCount.SelectedRows;
                            for (int i = 0; i < rowList.Count; i++)
                            {
                                int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                                if (minimumData < 0 || minimumData >= 4)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                    case ComplexType.Order:
                        {
                            List<int> rowList = grdComplexOrder.SelectedRows;
                            for (int i = 0; i < rowList.Count; i++)
                            {
                                int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                                if (minimumData < 0 || minimumData >= 4)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                }
            }

            // An empty selection also reaches true. MenuCopySetting then stores an empty list,
            // which still counts as copy data for paste.
            return true;
        }
        #endregion

        #region IsMenuPasteSettingEnabled
        /// <summary>
        /// 編集画面の貼り付けメニューが押下可能かを判定します。
        /// </summary>
        /// <returns>
        /// 押下可能な場合：true
        /// 押下不可能な場合：false
        /// </returns>
        public override bool IsMenuPasteSettingEnabled()
        {
            if (!this.rdoTriggerTypeComplex.Checked)
            {
                return false;
            }

            ComplexType complexType = GetComplexType();

            #region 高速サンプリング時の対象行判定処理
            // Paste uses the same high-speed slot limit, applied to the current selection it will
            // write from.
            if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex))
            {
                switch (complexType)
                {
                    case ComplexType.Compare:
                        {
                            List<int> rowList = grdComplexCompare.SelectedRows;
                            for (int i = 0; i < rowList.Count; i++)
                            {
                                int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                                if (minimumData < 0 || minimumData >= 4)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                    case ComplexType.Count:
                        {
                            List<int> rowList = grdComplexCount.SelectedRows;
                            for (int i = 0; i < rowList.Count; i++)
                            {
                                int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                                if (minimumData < 0 || minimumData >= 4)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                    case ComplexType.Order:
                        {
                            List<int> rowList = grdComplexOrder.SelectedRows;
                            for (int i = 0; i < rowList.Count; i++)
                            {
                                int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                                if (minimumData < 0 || minimumData >= 4)
                                {
                                    return false;
                                }
                            }
                        }
                        break;
                }
            }
            #endregion

            // The target name must match the one stored at copy time. Compare lists add the OR or
            // AND text, so a list copied under one combination cannot be pasted into the other.
            string gridName = "";
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        if (this.rdoComplexTypeOr.BoolValue)
                        {
                            // The OR and AND texts make the two compare lists look like separate
                            // grids to the copy info, although they share grdComplexCompare.
                            gridName = this.grdComplexCompare.Name + Resources.CombinationTypeOrText;
                        }

                        if (this.rdoComplexTypeAnd.BoolValue)
                        {
                            gridName = this.grdComplexCompare.Name + Resources.CombinationTypeAndText;
                        }
                    }
                    break;
                case ComplexType.Count:
                    {
                        gridName = this.grdComplexCount.Name;
                    }
                    break;
                case ComplexType.Order:
                    {
                        gridName = this.grdComplexOrder.Name;
                    }
                    break;
            }

            // Paste needs copy info that still holds data and comes from this page class and this
            // grid. MenuPasteSetting sets CopyData to null after pasting onto the copied rows,
            // which disables further pastes.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
            if (null == copyDataInfo)
            {
                return false;
            }
            // ClassName holds the Name of the page that made the copy. Copy info from another page
            // never matches here.
            if (copyDataInfo.ClassName != this.Name)
            {
                return false;
            }
            if (copyDataInfo.GridName != gridName)
            {
                return false;
            }
            // A null CopyData is the state MenuPasteSetting leaves after pasting onto the source
            // rows.
            if (null == copyDataInfo.CopyData)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region IsMenuUpperSettingEnabled
        /// <summary>
        /// 編集画面の上詰めメニューが押下可能かを判定します。
        /// </summary>
        /// <returns>
        /// 押下可能な場合：true
        /// 押下不可能な場合：false
        /// </returns>
        public override bool IsMenuUpperSettingEnabled()
        {
            // Compaction is offered whenever a complex list is shown, whatever the selection.
            if (!this.rdoTriggerTypeComplex.Checked)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region MenuCopySetting
        /// <summary>
        /// 編集画面のコピーメニュー押下時の処理を行います。
        /// </summary>
        public override void MenuCopySetting()
        {
            // The enable check is repeated here, so every caller gets the same rules as the menus
            // and the keyboard shortcut.
            if (!IsMenuCopySettingEnabled())
            {
                return;
            }

            // The grid name is built exactly as IsMenuPasteSettingEnabled builds it, so a copy can
            // be matched later.
            string gridName = "";

            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        if (this.rdoComplexTypeOr.BoolValue)
                        {
                            gridName = this.grdComplexCompare.Name + Resources.CombinationTypeOrText;
                        }

                        if (this.rdoComplexTypeAnd.BoolValue)
                        {
                            gridName = this.grdComplexCompare.Name + Resources.CombinationTypeAndText;
                        }
                    }
                    break;
                case ComplexType.Count:
                    {
                        gridName = this.grdComplexCount.Name;
                    }
                    break;
                case ComplexType.Order:
                    {
                        gridName = this.grdComplexOrder.Name;
                    }
                    break;
            }

            // コピー情報に貯める
            CopyDataInfo copyDataInfo = new CopyDataInfo();
            // ClassName and GridName record where the data came from. IsMenuPasteSettingEnabled
            // compares both before it allows a paste.
            copyDataInfo.ClassName = this.Name;
            copyDataInfo.GridName = gridName;

            // The trigger data is read after the grid name is decided. Only its current array for
            // the selected type is read.
            int settingLed = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingLed].ReportTriggerData;

            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        // The selected slots are collected in selection order, empty ones
                        // included, as references to the stored objects. MenuPasteSetting clones
                        // them when it writes.
                        List<TriggerConditionCompareData> conditionArray
                            = new List<TriggerConditionCompareData>();
                        TriggerConditionCompareData[] compareDataArray
                            = reportTriggerData.ConditionCompareDataArray;
                        List<int> rowList = grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCompare.Rows.Fixed;
                            conditionArray.Add(compareDataArray[minimumData]);
                        }
                        copyDataInfo.CopyData = conditionArray;
                        // RowList keeps grid row numbers with the fixed rows included. The paste
                        // code tests against these for the same-row case.
                        copyDataInfo.RowList = rowList;
                    }
                    break;
                case ComplexType.Count:
                    {
                        List<ConditionData> conditionArray
                            = new List<ConditionData>();
                        ConditionData[] countDataArray
                            = reportTriggerData.ConditionCountDataArray;
                        List<int> rowList = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexCount.Rows.Fixed;
                            conditionArray.Add(countDataArray[minimumData]);
                        }
                        copyDataInfo.CopyData = conditionArray;
                        copyDataInfo.RowList = rowList;
                    }
                    break;
                case ComplexType.Order:
                    {
                        List<ConditionOrderData> conditionArray
                            = new List<ConditionOrderData>();
                        ConditionOrderData[] orderDataArray
                            = reportTriggerData.ConditionOrderDataArray;
                        List<int> rowList = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rowList.Count; i++)
                        {
                            int minimumData = rowList[i] - grdComplexOrder.Rows.Fixed;
                            conditionArray.Add(orderDataArray[minimumData]);
                        }
                        copyDataInfo.CopyData = conditionArray;
                        copyDataInfo.RowList = rowList;
                    }
                    break;
            }

            // The copy info is published through AppManager, and the toolbar is redrawn so paste
            // can become enabled.
            AppManager.GetInstance().CopyDataInfo = copyDataInfo;
            AppManager.GetInstance().RedrawToolBar();

        }
        #endregion

        #region MenuPasteSetting
        /// <summary>
        /// 編集画面の貼り付けメニュー押下時の処理を行います。
        /// </summary>
        public override void MenuPasteSetting()
        {
            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            if (!IsMenuPasteSettingEnabled())
            {
                return;
            }

            // Paste writes into the stored arrays in place. The assignment back to the setting
            // below keeps the same object.
            int settingNum = _settingControl.SettingIndex;
            DataManager dataMgr = DataManager.GetInstance();
            ReportTriggerData reportTriggerData
                = dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData;

            // CopyData is cast to the list type of the current complex type. The grid name check
            // in IsMenuPasteSettingEnabled makes that cast match what was copied.
            CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;

            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        List<TriggerConditionCompareData> conditionArray
                            = (List<TriggerConditionCompareData>)copyDataInfo.CopyData;
                        TriggerConditionCompareData[] conditionCompareDataArray
                            = reportTriggerData.ConditionCompareDataArray;
                        for (int i = 0; i < conditionArray.Count; i++)
                        {
                            // Copied entry i goes to slot i plus the data index of the top
                            // selected row. For example, pasting three entries with top grid row 2
                            // and one fixed row writes slots 1, 2 and 3.
                            int minimumData = i + (grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed);
                            // Under high-speed sampling, slots 4 and above are skipped, and slots
                            // past the array end are always skipped. Entries that fall there are
                            // dropped, not wrapped.
                            if (!DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex) || minimumData < 4)
                            {
                                if (minimumData < conditionCompareDataArray.Length)
                                {
                                    // An empty copied slot clears the target. A filled one is
                                    // cloned, so the pasted entry does not share its object with
                                    // the copied one.
                                    if (conditionArray[i] == null)
                                    {
                                        conditionCompareDataArray[minimumData] = null;
                                    }
                                    else
                                    {
                                        conditionCompareDataArray[minimumData] = (TriggerConditionCompareData)conditionArray[i].Clone();
                                    }
                                }
                            }

                        }
                        // The same object is assigned back; the array was already modified in
                        // place.
                        dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData = reportTriggerData;
                        for (int i = 0; i < conditionArray.Count; i++)
                        {
                            // Here the grid row number, fixed rows included, is compared against
                            // RowList, which also holds grid rows. If any target row is one of the
                            // copied rows, CopyData is nulled, and paste stays disabled until a
                            // new copy.
                            int minimumData = i + grdComplexCompare.SelectedTopRow;
                            if (copyDataInfo.RowList.Contains(minimumData))
                            {
                                // 同じ行を貼り付けていた場合はコピー情報をクリアする
                                copyDataInfo.CopyData = null;
                            }
                        }
                    }
                    break;
                case ComplexType.Count:
                    {
                        List<ConditionData> conditionArray
                            = (List<ConditionData>)copyDataInfo.CopyData;
                        ConditionData[] conditionDataArray
                            = reportTriggerData.ConditionCountDataArray;
                        for (int i = 0; i < conditionArray.Count; i++)
                        {
                            int minimumData = i + (grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed);
                            if (!DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex) || minimumData < 4)
                            {
                                if (minimumData < conditionDataArray.Length)
                                {
                                    if (conditionArray[i] == null)
                                    {
                                        conditionDataArray[minimumData] = null;
                                    }
                                    else
                                    {
                                        // Count conditions are cloned the same way as compare
                                        // conditions, so the pasted slots are independent objects.
                                        conditionDataArray[minimumData] = (ConditionData)conditionArray[i].Clone();
                                    }
                                }
                            }
                        }
                        dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData = reportTriggerData;
                        for (int i = 0; i < conditionArray.Count; i++)
                        {
                            int minimumData = i + grdComplexCount.SelectedTopRow;
                            if (copyDataInfo.RowList.Contains(minimumData))
                            {
                                // 同じ行を貼り付けていた場合はコピー情報をクリアする
                                copyDataInfo.CopyData = null;
                            }
                        }
                    }
                    break;
                case ComplexType.Order:
                    {
                        List<ConditionOrderData> conditionArray
                            = (List<ConditionOrderData>)copyDataInfo.CopyData;
                        ConditionOrderData[] conditionOrderDataArray
                            = reportTriggerData.ConditionOrderDataArray;
                        for (int i = 0; i < conditionArray.Count; i++)
                        {
                            int minimumData = i + (grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed);
                            if (!DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex) || minimumData < 4)
                            {
                                if (minimumData < conditionOrderDataArray.Length)
                                {
                                    if (conditionArray[i] == null)
                                    {
                                        conditionOrderDataArray[minimumData] = null;
                                    }
                                    else
                                    {
                                        // Order entries are cloned as whole ConditionOrderData
                                        // objects, timeout included.
                                        conditionOrderDataArray[minimumData] = (ConditionOrderData)conditionArray[i].Clone();
                                    }
                                }
                            }
                        }
                        dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData = reportTriggerData;
                        for (int i = 0; i < conditionArray.Count; i++)
                        {
                            int minimumData = i + grdComplexOrder.SelectedTopRow;
                            if (copyDataInfo.RowList.Contains(minimumData))
                            {
                                // 同じ行を貼り付けていた場合はコピー情報をクリアする
                                copyDataInfo.CopyData = null;
                            }
                        }
                    }
                    break;
            }
            // The grid and buttons are redrawn, the page marked changed, and the toolbar refreshed
            // so the paste item reflects a nulled CopyData. Device data is not rebuilt here;
            // LeavePage does that.
            RedrawGrid();
            _isChanged = true;
            RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region MenuUpperSetting
        /// <summary>
        /// 編集画面の上詰めメニュー押下時の処理を行います。
        /// </summary>
        public override void MenuUpperSetting()
        {
            if (!IsMenuUpperSettingEnabled())
            {
                return;
            }

            int settingNum = _settingControl.SettingIndex;
            DataManager dataMgr = DataManager.GetInstance();
            ReportTriggerData reportTriggerData
            = dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData;

            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        // Compaction copies the non-null entries, in their original order, into a
                        // new array of the same length; the remaining slots stay null. For
                        // example, [A, null, B, null] becomes [A, B, null, null].
                        TriggerConditionCompareData[] conditionTmpArray
                            = reportTriggerData.ConditionCompareDataArray;
                        TriggerConditionCompareData[] conditionArray
                            = new TriggerConditionCompareData[conditionTmpArray.Length];
                        int j = 0;
                        for (int i = 0; i < conditionTmpArray.Length; i++)
                        {
                            if (conditionTmpArray[i] != null)
                            {
                                conditionArray[j] = conditionTmpArray[i];
                                j++;
                            }
                        }
                        // The new array replaces the stored one rather than changing it in place,
                        // so any other reference to the old array keeps the old layout.
                        dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData.ConditionCompareDataArray
                            = conditionArray;
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        // The selection moves to the first data row, and the buttons are
                        // recomputed for it.
                        grdComplexCompare.Row = grdComplexCompare.Rows.Fixed;
                        RedrawButtons();
                    }
                    break;
                case ComplexType.Count:
                    {
                        // Count and order slots have fixed roles (start, end and count; or start,
                        // first, second and third). Compaction can move an entry into a different
                        // role, and CheckRequired then reports the emptied roles.
                        ConditionData[] conditionTmpArray
                            = reportTriggerData.ConditionCountDataArray;
                        ConditionData[] conditionArray
                            = new ConditionData[conditionTmpArray.Length];
                        int j = 0;
                        for (int i = 0; i < conditionTmpArray.Length; i++)
                        {
                            if (conditionTmpArray[i] != null)
                            {
                                conditionArray[j] = conditionTmpArray[i];
                                j++;
                            }
                        }
                        dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData.ConditionCountDataArray
                            = conditionArray;
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        grdComplexCount.Row = grdComplexCount.Rows.Fixed;
                        RedrawButtons();
                    }
                    break;
                case ComplexType.Order:
                    {
                        ConditionOrderData[] conditionTmpArray
                            = reportTriggerData.ConditionOrderDataArray;
                        ConditionOrderData[] conditionArray
                            = new ConditionOrderData[conditionTmpArray.Length];
                        int j = 0;
                        for (int i = 0; i < conditionTmpArray.Length; i++)
                        {
                            if (conditionTmpArray[i] != null)
                            {
                                conditionArray[j] = conditionTmpArray[i];
                                j++;
                            }
                        }
                        dataMgr.SettingData.ReportSettingDataArray[settingNum].ReportTriggerData.ConditionOrderDataArray
                            = conditionArray;
                        AppManager.GetInstance().CopyDataInfo = null;
                        AppManager.GetInstance().RedrawToolBar();
                        RedrawGrid();
                        _isChanged = true;

                        // The order grid gets the same selection reset as the other lists, so Up
                        // stays disabled right after compaction.
                        grdComplexOrder.Row = grdComplexOrder.Rows.Fixed;
                        RedrawButtons();
                    }
                    break;
            }
            AppManager.GetInstance().RedrawToolBar();

        }
        #endregion
        #endregion

        #region 内部実装

        #region フィールド

        /// <summary>
        /// Saved OR compare list. The compare array is stored here when OR is unchecked and copied
        /// back when OR is checked again. Both directions copy the full source length, so this
        /// backup and the stored compare array must have the same length, eight slots here.
        /// </summary>
        private TriggerConditionCompareData[] conditionCompareOrDataArrayBk
            = new TriggerConditionCompareData[8];
        /// <summary>
        /// Saved AND compare list, kept the same way as the OR backup and reset on the same
        /// occasions.
        /// </summary>
        private TriggerConditionCompareData[] conditionCompareAndDataArrayBk
            = new TriggerConditionCompareData[8];
        #endregion

        #region 入力チェック

        /// <summary>
        /// 必須入力チェックを行います。
        /// </summary>
        /// <returns>
        /// 入力チェック結果
        /// </returns>
        private AppCheckResult CheckRequired()
        {
            // Every missing input is collected instead of stopping at the first, so the returned
            // result carries all of them.
            List<AppError> errorList = new List<AppError>();

            // Control.Visible is false while a parent is hidden, so the combo box is checked only
            // while the count settings are shown and count-over is not selected. None counts as
            // missing.
            if (this.cmbCountConditionType.Visible && this.cmbCountConditionType.Enabled &&
                (sbyte)this.cmbCountConditionType.IntValue == (int)CompareConditionType.None)
            {
                errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0,
                                                            this.cmbCountConditionType.ItemName));
            }

            // The count text is required only while its text box is shown and enabled. An empty
            // string fails; any range limits are left to the text box.
            if (this.txtCount.Visible && this.txtCount.Enabled && string.IsNullOrEmpty(this.txtCount.Text))
            {
                errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtCount.ItemName));
            }

            int inputCount = 0;
            // The trigger kind comes from the radio buttons, but the entries are read from the
            // stored data. RedrawControls keeps the two in step.
            int settingNo = _settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            // Simple mode needs exactly one thing, a non-null SimpleConditionData. Its absence is
            // reported under the simple grid's item name.
            if (!this.rdoTriggerTypeComplex.Checked)
            {
                if (reportTriggerData.SimpleConditionData != null)
                {
                    inputCount = 1;
                }
                if (inputCount == 0)
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE, 0, this.grdSimple.ItemName));
                }
            }
            else
            {
                switch (GetComplexType())
                {
                    case ComplexType.Compare:
                        {
                            // Compare mode needs at least one non-null slot anywhere in the
                            // compare array. Gaps are allowed.
                            foreach (TriggerConditionCompareData compareData in reportTriggerData.ConditionCompareDataArray)
                            {
                                if (compareData != null)
                                {
                                    inputCount++;
                                }
                            }
                            if (inputCount == 0)
                            {
                                errorList.Add(new DataRequiredError(CLASS_CODE, 0,
                                                                    this.grdComplexCompare.ItemName));
                            }
                        }
                        break;
                    case ComplexType.Count:
                        {
                            ConditionData[] countDataArray = reportTriggerData.ConditionCountDataArray;
                            if (countDataArray[0] == null)
                            {
                                // Count mode requires each of the first three slots and names a
                                // missing one by its grid label. For example, an empty slot 1
                                // yields the grid's item name followed by the end-condition label
                                // in brackets.
                                string itemName = string.Format("{0}[{1}]", this.grdComplexCount.ItemName,
                                                                Resources.ComplexCountGridStartText);
                                errorList.Add(new DataRequiredError(CLASS_CODE, 0, itemName));
                            }
                            if (countDataArray[1] == null)
                            {
                                string itemName = string.Format("{0}[{1}]", this.grdComplexCount.ItemName,
                                                                Resources.ComplexCountGridEndText);
                                errorList.Add(new DataRequiredError(CLASS_CODE, 0, itemName));
                            }
                            if (countDataArray[2] == null)
                            {
                                string itemName = string.Format("{0}[{1}]", this.grdComplexCount.ItemName,
                                                                Resources.ComplexCountGridCountText);
                                errorList.Add(new DataRequiredError(CLASS_CODE, 0, itemName));
                            }
                        }
                        break;
                    case ComplexType.Order:
                        {
                            ConditionOrderData[] orderDataArray = reportTriggerData.ConditionOrderDataArray;
                            // Order mode always requires the start and first slots. The second
                            // slot may be empty only while the third is empty too.
                            if (orderDataArray[0] == null)
                            {
                                string itemName = string.Format("{0}[{1}]", this.grdComplexOrder.ItemName,
                                                                Resources.ComplexOrderGridStartText);
                                errorList.Add(new DataRequiredError(CLASS_CODE, 0, itemName));
                            }
                            if (orderDataArray[1] == null)
                            {
                                string itemName = string.Format("{0}[{1}]", this.grdComplexOrder.ItemName,
                                                                Resources.ComplexOrderGridFirstText);
                                errorList.Add(new DataRequiredError(CLASS_CODE, 0, itemName));
                            }
                            // 2番目が未入力で3番目が入力されている場合
                            if (orderDataArray[2] == null && orderDataArray[3] != null)
                            {
                                errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                            Resources.ConditionOrderDataSecondRequiredErrorMessage));
                            }
                        }
                        break;
                }
            }

            return new AppCheckResult(errorList);
        }

        /// <summary>
        /// 整合性チェックを行い、エラーがあればメッセージを表示します。
        /// </summary>
        /// <returns>
        /// 問題がない場合：true
        /// 問題がある場合：false
        /// </returns>
        private bool CheckConsistency()
        {
            AppCheckResult checkResult;
            List<AppError> errorList = new List<AppError>();
            DataManager dm = DataManager.GetInstance();
            int settingNo = _settingControl.SettingIndex;
            ReportTriggerData reportTriggerData = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;
            // A fresh ReportTriggerData supplies the defaults. The required-input checks run only
            // when the synchronous flag or trigger kind differs from a fresh object's value, or a
            // simple condition is set; an untouched setting passes without them.
            ReportTriggerData defaultData = new ReportTriggerData();

            // 初期値から変更されている場合は入力チェックを行う
            if (reportTriggerData.BSynchronous != defaultData.BSynchronous ||
                reportTriggerData.BComplex != defaultData.BComplex ||
                reportTriggerData.SimpleConditionData != null)
            {
                checkResult = this.CheckRequired();
                if (checkResult.IsError)
                {
                    errorList.AddRange(checkResult.ErrorList);
                }
            }

            // High-speed collection runs the high-speed check instead of the device point check.
            // The two branches never both run.
            ReportIntervalData reportIntervalData = dm.SettingData.ReportSettingDataArray[settingNo].ReportIntervalData;
            if (reportIntervalData.CollectionIntervalType == CollectionIntervalType.HighSpeed)
            {
                checkResult = DataManager.CheckIntervalTypeHighSpeed(_settingControl.SettingType, _settingControl.SettingIndex);
                if (checkResult.IsError)
                {
                    foreach (AppError appError in checkResult.ErrorList)
                    {
                        // Three known high-speed error kinds are replaced by messages worded for
                        // the report trigger. Any other error is passed through unchanged.
                        if (appError is IntervalTypeHighSpeedCheckAccessCpuError)
                        {
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        Resources.IntervalTypeHighSpeedCheckAccessCpuReportTriggerErrorMessage));
                        }
                        else if (appError is IntervalTypeHighSpeedCheckDeviceError)
                        {
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        Resources.IntervalTypeHighSpeedCheckDeviceErrorMessage));
                        }
                        else if (appError is IntervalTypeHighSpeedCheckMaxPointsError)
                        {
                            errorList.Add(new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0,
                                                        Resources.IntervalTypeHighSpeedCheckMaxPointsErrorMessage));
                        }
                        else
                        {
                            errorList.Add(appError);
                        }
                    }
                }
            }
            else
            {
                // Without high-speed collection, only the device data point count is checked. Its
                // errors are kept as they are.
                checkResult = DataManager.CheckDeviceDataPoints(_settingControl.SettingType, _settingControl.SettingIndex);
                if (checkResult.IsError)
                {
                    errorList.AddRange(checkResult.ErrorList);
                }
            }

            // The event-condition check and the report-trigger filter-count check always run,
            // whichever collection interval is set.
            checkResult = DataManager.CheckTriggerConditionTypeEvent(_settingControl.SettingType, _settingControl.SettingIndex);
            if (checkResult.IsError)
            {
                errorList.AddRange(checkResult.ErrorList);
            }

            checkResult = DataManager.CheckReportTriggerFilterCount(settingNo);
            if (checkResult.IsError)
            {
                errorList.AddRange(checkResult.ErrorList);
            }

            // All collected errors are shown together in a single message, and false tells
            // LeavePage to cancel.
            checkResult = new AppCheckResult(errorList);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 選択されている複合トリガ条件の種別を取得します。
        /// </summary>
        private ComplexType GetComplexType()
        {
            // The result defaults to Compare, which also covers the case where no radio button is
            // checked. Later checks override earlier ones. OR and AND both give Compare, so
            // callers that need the combination read rdoComplexTypeOr or rdoComplexTypeAnd
            // directly.
            ComplexType complexType = ComplexType.Compare;
            if (rdoComplexTypeOr.BoolValue)
            {
                complexType = ComplexType.Compare;
            }
            if (rdoComplexTypeAnd.BoolValue)
            {
                complexType = ComplexType.Compare;
            }
            if (rdoComplexTypeCount.BoolValue)
            {
                complexType = ComplexType.Count;
            }
            if (rdoComplexTypeOrder.BoolValue)
            {
                complexType = ComplexType.Order;
            }
            return complexType;
        }

        #endregion

        #region span内クリックイベント関数(区分ごとに分ける場合)

        /// <summary>
        /// データ変更時
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            // Designer-wired events can fire before a setting control is assigned. The handler
            // does nothing until _settingControl is set.
            if (this._settingControl == null)
            {
                return;
            }

            DataManager dm = DataManager.GetInstance();
            int settingNo = this._settingControl.SettingIndex;

            #region　同時サンプリングチェックボックスCheckedChanged
            // Synchronous sampling is refused while this setting's device data uses continuous
            // sampling: the box is unchecked again and an error is shown. Unchecking re-enters
            // this handler with Checked false, which passes through and marks the page changed.
            if (sender == this.chkSynchronous)
            {
                if (this.chkSynchronous.Checked)
                {
                    // 連続サンプリングが選択されていた場合
                    if (DataManager.GetDeviceDataContinuous(
                                      this._settingControl.SettingType, this._settingControl.SettingIndex))
                    {
                        this.chkSynchronous.Checked = false;

                        // 連続サンプリングが選択されているので同時サンプリングは選択できないメッセージの表示
                        CtrlError error = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE, 0,
                                                Resources.DeviceContinuousReportTriggerSynchronousErrorMessage);
                        error.ShowMessageBox();
                        return;
                    }
                }
            }
            #endregion

            #region 簡易トリガ条件と複合トリガ条件のCheckedChange
            // Complex triggers are refused under continuous sampling in the same way. The simple
            // radio button is checked and focused, which re-enters this handler and redraws the
            // simple view before the error is shown.
            if (sender == this.rdoTriggerTypeComplex)
            {
                if (this.rdoTriggerTypeComplex.Checked)
                {
                    // 連続サンプリングが選択されていた場合
                    if (DataManager.GetDeviceDataContinuous(
                                      this._settingControl.SettingType, this._settingControl.SettingIndex))
                    {
                        this.rdoTriggerTypeSimple.Checked = true;
                        this.rdoTriggerTypeSimple.Select();

                        // 連続サンプリングが選択されているので複合トリガ条件は選択できないメッセージの表示
                        CtrlError error = new CtrlError(
                                                GuiIconIdType.Error,
                                                CLASS_CODE, 0,
                                                Resources.DeviceContinuousCheckComplexReportErrorMessage);
                        error.ShowMessageBox();
                        return;
                    }
                }
            }
            #endregion

            #region rdoComplexTypeOr, rdoComplexTypeAndがクリックされたときの一時退避
            // OR and AND share one stored compare array, so switching swaps it with the backups.
            // The radio button being unchecked saves the array into its own backup, and the one
            // being checked copies its backup back in. Both lists survive only if the unchecked
            // button's event arrives first. Nothing is swapped in simple mode.
            if (sender == rdoComplexTypeOr)
            {
                if (this.rdoTriggerTypeComplex.Checked && (!this.rdoComplexTypeOr.Checked))
                {
                    TriggerConditionCompareData[] triggerConditionCompareDataArray
                        = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
                    Array.Copy(triggerConditionCompareDataArray, conditionCompareOrDataArrayBk, triggerConditionCompareDataArray.Length);
                }

                if (this.rdoTriggerTypeComplex.Checked && this.rdoComplexTypeOr.Checked)
                {
                    TriggerConditionCompareData[] triggerConditionCompareDataArray
                        = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
                    // The restore copies the whole backup over the stored array, so slots that
                    // were empty in the saved list become empty again.
                    Array.Copy(conditionCompareOrDataArrayBk, triggerConditionCompareDataArray, conditionCompareOrDataArrayBk.Length);
                }
            }
            if (sender == rdoComplexTypeAnd)
            {
                if (this.rdoTriggerTypeComplex.Checked && (!this.rdoComplexTypeAnd.Checked))
                {
                    TriggerConditionCompareData[] triggerConditionCompareDataArray
                        = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
                    Array.Copy(triggerConditionCompareDataArray, conditionCompareAndDataArrayBk, triggerConditionCompareDataArray.Length);
                }

                if (this.rdoTriggerTypeComplex.Checked && this.rdoComplexTypeAnd.Checked)
                {
                    TriggerConditionCompareData[] triggerConditionCompareDataArray
                        = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData.ConditionCompareDataArray;
                    Array.Copy(conditionCompareAndDataArrayBk, triggerConditionCompareDataArray, conditionCompareAndDataArrayBk.Length);
                }
            }

            #endregion

            // RedrawControls receives the sender and redraws only the parts tied to that control.
            // Every change, including the count text, the combo box and edits in the order grid,
            // marks the page changed.
            this.RedrawControls(sender);

            this._isChanged = true;
        }

        /// <summary>
        /// 画面部品を再描画します。
        /// </summary>
        private void RedrawControls(object sender)
        {
            // 初期表示の場合はラジオボタン、チェックボックスのチェック状態に合わせて描画処理
            if (sender == null)
            {
                // With no sender (first display), the trigger-kind and count-type branches are
                // replayed so visibility matches the loaded radio buttons. The complex branch in
                // turn replays each complex-type radio button.
                this.RedrawControls(this.rdoTriggerTypeComplex);
                this.RedrawControls(this.rdoCountTypeCountOver);
            }

            if (sender == this.rdoTriggerTypeComplex)
            {
                // Complex mode hides the simple panel and replays all four complex-type radio
                // buttons. Only the checked one changes visibility.
                if (this.rdoTriggerTypeComplex.Checked)
                {
                    this.panelSimple.Visible = false;
                    this.grpComplex.Visible = true;
                    this.RedrawControls(this.rdoComplexTypeOr);
                    this.RedrawControls(this.rdoComplexTypeAnd);
                    this.RedrawControls(this.rdoComplexTypeCount);
                    this.RedrawControls(this.rdoComplexTypeOrder);
                    this.RedrawGrid();
                }
                else
                {
                    // Simple mode shows only the simple panel. RedrawGrid then fills grdSimple and
                    // skips RedrawButtons.
                    this.panelSimple.Visible = true;
                    this.grpComplex.Visible = false;
                    this.RedrawGrid();
                }
            }

            // Each complex-type branch acts only when its radio button is checked. OR and AND show
            // the compare grid, count shows its grid and options, and order shows its grid and
            // options.
            if ((sender == this.rdoComplexTypeOr) && this.rdoComplexTypeOr.Checked)
            {
                this.grpComplexCount.Visible = false;
                this.grpComplexOrder.Visible = false;
                this.grdComplexCompare.Visible = true;
                this.grdComplexCount.Visible = false;
                this.grdComplexOrder.Visible = false;
                this.RedrawGrid();
            }

            if ((sender == this.rdoComplexTypeAnd) && this.rdoComplexTypeAnd.Checked)
            {
                this.grpComplexCount.Visible = false;
                this.grpComplexOrder.Visible = false;
                this.grdComplexCompare.Visible = true;
                this.grdComplexCount.Visible = false;
                this.grdComplexOrder.Visible = false;
                this.RedrawGrid();
            }

            if ((sender == this.rdoComplexTypeCount) && this.rdoComplexTypeCount.Checked)
            {
                this.grpComplexCount.Visible = true;
                this.grpComplexOrder.Visible = false;
                this.grdComplexCompare.Visible = false;
                this.grdComplexCount.Visible = true;
                this.grdComplexOrder.Visible = false;
                this.RedrawGrid();
            }

            if ((sender == this.rdoComplexTypeOrder) && this.rdoComplexTypeOrder.Checked)
            {
                this.grpComplexCount.Visible = false;
                this.grpComplexOrder.Visible = true;
                this.grdComplexCompare.Visible = false;
                this.grdComplexCount.Visible = false;
                this.grdComplexOrder.Visible = true;
                this.RedrawGrid();
            }

            if (sender == this.rdoCountTypeCountOver)
            {
                if (this.rdoCountTypeCountOver.Checked)
                {
                    // Count-over fixes the condition type to GreaterThan and shows the read-only
                    // text in place of the combo box. While hidden, the combo box is also skipped
                    // by CheckRequired.
                    this.cmbCountConditionType.IntValue = (int)CompareConditionType.GreaterThan;
                    this.cmbCountConditionType.Visible = false;
                    this.lblCountConditionType.Visible = true;
                }
                else
                {
                    this.cmbCountConditionType.Visible = true;
                    this.lblCountConditionType.Visible = false;
                }
            }

            // Trigger-kind and complex-type changes are written into the stored ReportTriggerData
            // at once, ahead of LeavePage, and the toolbar is redrawn. CombinationType is written
            // only for OR and AND.
            if (sender == this.rdoTriggerTypeSimple ||
                sender == this.rdoTriggerTypeComplex ||
                sender == this.rdoComplexTypeOr ||
                sender == this.rdoComplexTypeAnd ||
                sender == this.rdoComplexTypeCount ||
                sender == this.rdoComplexTypeOrder)
            {
                int settingNo = this._settingControl.SettingIndex;
                DataManager dataMgr = DataManager.GetInstance();
                ReportTriggerData reportTriggerData =
                dataMgr.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;
                reportTriggerData.BComplex = rdoTriggerTypeComplex.BoolValue;          // 判定方式
                if (rdoComplexTypeOr.BoolValue)
                {
                    reportTriggerData.ComplexType = ComplexType.Compare;
                    reportTriggerData.CombinationType = CombinationType.Or;
                }
                if (rdoComplexTypeAnd.BoolValue)
                {
                    reportTriggerData.ComplexType = ComplexType.Compare;
                    reportTriggerData.CombinationType = CombinationType.And;
                }
                if (rdoComplexTypeCount.BoolValue)
                {
                    reportTriggerData.ComplexType = ComplexType.Count;
                }
                if (rdoComplexTypeOrder.BoolValue)
                {
                    reportTriggerData.ComplexType = ComplexType.Order;
                }
                dataMgr.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData = reportTriggerData;
                AppManager.GetInstance().RedrawToolBar();
            }

            // Choosing different-order checks the timeout box, and choosing complete-order clears
            // it. If the value changes, its CheckedChanged re-enters DataChanged with chkTimeout
            // as the sender, which redraws the grid.
            if ((sender == this.rdoOrderTypeDifferentOrder) && this.rdoOrderTypeDifferentOrder.Checked)
            {
                this.chkTimeout.Checked = true;
            }

            if ((sender == this.rdoOrderTypeComplete) && this.rdoOrderTypeComplete.Checked)
            {
                this.chkTimeout.Checked = false;
            }

            if (sender == this.chkTimeout)
            {
                this.RedrawGrid();
            }
        }

        /// <summary>
        /// グリッドを再描画処理
        /// </summary>
        private void RedrawGrid()
        {
            int settingNo = this._settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            ReportTriggerData reportTriggerData
            = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            if (!this.rdoTriggerTypeComplex.Checked)
            {
                // Simple mode fills row SIMPLE_GRID_ROW of grdSimple with the condition type and
                // its summary, or with blanks when no simple condition exists.
                TriggerConditionCompareData triggerConditionCompareData = reportTriggerData.SimpleConditionData;
                if (triggerConditionCompareData == null)
                {
                    this.grdSimple.SetValue(SIMPLE_GRID_ROW, 0, "");
                    this.grdSimple.SetValue(SIMPLE_GRID_ROW, 1, "");
                }
                else
                {
                    this.grdSimple.SetValue(SIMPLE_GRID_ROW, 0,
                                            DataManager.GetConditionCompareType(triggerConditionCompareData));
                    this.grdSimple.SetValue(SIMPLE_GRID_ROW, 1,
                                            DataManager.GetConditionCompareSummary(
                                            triggerConditionCompareData, this._settingControl.SettingType,
                                            this._settingControl.SettingIndex));
                }
            }
            else
            {
                ComplexType complexType = GetComplexType();
                switch (complexType)
                {
                    case ComplexType.Compare:
                        {
                            TriggerConditionCompareData[] triggerConditionCompareDataArray
                                = reportTriggerData.ConditionCompareDataArray;
                            for (int i = 0; i < triggerConditionCompareDataArray.Length; i++)
                            {
                                // Every slot gets the row at slot index plus the fixed rows. Under
                                // high-speed sampling, slots 4 and above are styled as disabled
                                // but still show their content.
                                int gridRow = i + this.grdComplexCompare.Rows.Fixed;
                                bool isEnable = true;
                                if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex) && (i >= 4))
                                {
                                    isEnable = false;
                                }
                                if (isEnable)
                                {

                                    this.grdComplexCompare.SetCellStyle(gridRow, 1, this.cellStyleCompareEnabled);
                                    this.grdComplexCompare.SetCellStyle(gridRow, 2, this.cellStyleCompareEnabled);
                                }
                                else
                                {
                                    this.grdComplexCompare.SetCellStyle(gridRow, 1, this.cellStyleCompareDisabled);
                                    this.grdComplexCompare.SetCellStyle(gridRow, 2, this.cellStyleCompareDisabled);
                                }

                                if (triggerConditionCompareDataArray[i] == null)
                                {
                                    // Column 0 of the compare grid shows the 1-based slot number,
                                    // so slot 0 displays 1, whether or not the slot is empty.
                                    this.grdComplexCompare[gridRow, 0] = i + 1;
                                    this.grdComplexCompare[gridRow, 1] = "";
                                    this.grdComplexCompare[gridRow, 2] = "";
                                }
                                else
                                {
                                    this.grdComplexCompare[gridRow, 0] = i + 1;
                                    this.grdComplexCompare[gridRow, 1] =
                                            DataManager.GetConditionCompareType(triggerConditionCompareDataArray[i]);
                                    this.grdComplexCompare[gridRow, 2] =
                                            DataManager.GetConditionCompareSummary(
                                            triggerConditionCompareDataArray[i], this._settingControl.SettingType,
                                            this._settingControl.SettingIndex);
                                }
                            }
                        }
                        break;
                    case ComplexType.Count:
                        {
                            ConditionData[] conditionDataArray
                                = reportTriggerData.ConditionCountDataArray;
                            for (int i = 0; i < conditionDataArray.Length; i++)
                            {
                                int gridRow = i + this.grdComplexCount.Rows.Fixed;
                                bool isEnable = true;
                                if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex) && (i >= 4))
                                {
                                    isEnable = false;
                                }
                                if (isEnable)
                                {

                                    this.grdComplexCount.SetCellStyle(gridRow, 1, this.cellStyleCountEnabled);
                                    this.grdComplexCount.SetCellStyle(gridRow, 2, this.cellStyleCountEnabled);
                                }
                                else
                                {
                                    this.grdComplexCount.SetCellStyle(gridRow, 1, this.cellStyleCountDisabled);
                                    this.grdComplexCount.SetCellStyle(gridRow, 2, this.cellStyleCountDisabled);
                                }
                                // Count rows keep the column 0 labels set by the constructor.
                                // Columns 1 and 2 show the condition type text and the summary, or
                                // blanks for an empty slot.
                                if (conditionDataArray[i] == null)
                                {
                                    this.grdComplexCount[gridRow, 1] = "";
                                    this.grdComplexCount[gridRow, 2] = "";
                                }
                                else
                                {
                                    this.grdComplexCount[gridRow, 1] =
                                            conditionDataArray[i].StrConditionType;
                                    this.grdComplexCount[gridRow, 2] =
                                            DataManager.GetConditionCountOrderSummary(
                                            conditionDataArray[i], this._settingControl.SettingType,
                                            this._settingControl.SettingIndex);
                                }
                            }
                        }
                        break;
                    case ComplexType.Order:
                        {
                            ConditionOrderData[] conditionOrderDataArray
                                = reportTriggerData.ConditionOrderDataArray;
                            for (int i = 0; i < conditionOrderDataArray.Length; i++)
                            {
                                int gridRow = i + this.grdComplexOrder.Rows.Fixed;
                                bool isEnable = true;
                                if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex) && (i >= 4))
                                {
                                    isEnable = false;
                                }
                                if (isEnable)
                                {

                                    this.grdComplexOrder.SetCellStyle(gridRow, 1, this.cellStyleOrderEnabled);
                                    this.grdComplexOrder.SetCellStyle(gridRow, 2, this.cellStyleOrderEnabled);
                                    this.grdComplexOrder.SetCellStyle(gridRow, 3, this.cellStyleOrderEnabled);
                                    this.grdComplexOrder.SetCellStyle(gridRow, 4, this.cellStyleOrderEnabled);
                                }
                                else
                                {
                                    this.grdComplexOrder.SetCellStyle(gridRow, 1, this.cellStyleOrderDisabled);
                                    this.grdComplexOrder.SetCellStyle(gridRow, 2, this.cellStyleOrderDisabled);
                                    this.grdComplexOrder.SetCellStyle(gridRow, 3, this.cellStyleOrderDisabled);
                                    this.grdComplexOrder.SetCellStyle(gridRow, 4, this.cellStyleOrderDisabled);
                                }
                                // Order rows show the type and summary in columns 1 and 2, and the
                                // timeout text from ITimeout in column 4. This loop never writes
                                // column 3.
                                if (conditionOrderDataArray[i] == null)
                                {
                                    this.grdComplexOrder[gridRow, 1] = "";
                                    this.grdComplexOrder[gridRow, 2] = "";
                                    this.grdComplexOrder[gridRow, 3] = "";
                                    this.grdComplexOrder[gridRow, 4] = "";
                                }
                                else
                                {
                                    this.grdComplexOrder[gridRow, 1] =
                                            conditionOrderDataArray[i].ConditionData.StrConditionType;
                                    this.grdComplexOrder[gridRow, 2] =
                                            DataManager.GetConditionCountOrderSummary(
                                            conditionOrderDataArray[i].ConditionData,
                                            this._settingControl.SettingType, this._settingControl.SettingIndex);
                                    this.grdComplexOrder[gridRow, 4] = DataManager.GetNormalLoggingValueText(
                                            conditionOrderDataArray[i].ITimeout);
                                }
                            }
                            // The first data row, the start condition, is blanked in columns 3 and
                            // 4 after the loop. This overrides any timeout text the loop wrote
                            // there.
                            this.grdComplexOrder[this.grdComplexOrder.Rows.Fixed, 3] = "";
                            this.grdComplexOrder[this.grdComplexOrder.Rows.Fixed, 4] = "";
                        }
                        break;
                }

                // Button states depend on the redrawn data. They are recomputed only for the
                // complex lists.
                this.RedrawButtons();
            }
        }

        /// <summary>
        /// グリッドで選択した行数により、対象ボタンの有効／無効を設定する。
        /// </summary>
        private void RedrawButtons()
        {
            int settingNo = this._settingControl.SettingIndex;
            DataManager dm = DataManager.GetInstance();
            ReportTriggerData reportTriggerData
            = dm.SettingData.ReportSettingDataArray[settingNo].ReportTriggerData;

            ComplexType complexType = GetComplexType();
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        TriggerConditionCompareData[] conditionArray
                            = reportTriggerData.ConditionCompareDataArray;
                        // Edit needs exactly one selected row in range, limited to the first four
                        // slots under high-speed sampling. Delete, Up and Down start enabled for
                        // any selection and are disabled if any selected row fails its own range
                        // test.
                        int row = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
                        List<int> selectedRows = grdComplexCompare.SelectedRows;

                        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                              this._settingControl.SettingIndex))
                        {
                            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (row >= 0) && (row < 4));
                        }
                        else
                        {
                            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (row >= 0) && (row < conditionArray.Length));
                        }
                        this.btnDelete.Enabled = selectedRows.Count > 0;
                        this.btnUp.Enabled = selectedRows.Count > 0;
                        this.btnDown.Enabled = selectedRows.Count > 0;

                        // Up needs every selected slot to be at least 1, and Down needs every
                        // selected slot to be below the last usable one; this keeps the swaps in
                        // the move handlers inside the array. Example with eight slots and no
                        // high-speed sampling: selecting slots 0 and 3 disables Up (0 < 1) but
                        // keeps Down (3 < 7).
                        for (int i = 0; i < selectedRows.Count; i++)
                        {
                            int minimum = selectedRows[i] - grdComplexCompare.Rows.Fixed;
                            if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex))
                            {
                                if ((minimum < 0) || (minimum >= 4))
                                {
                                    this.btnDelete.Enabled = false;
                                }
                                if ((minimum < 1) || (minimum >= 4))
                                {
                                    this.btnUp.Enabled = false;
                                }
                                // Under high-speed sampling, Down is refused from slot 3, the last
                                // of the four usable slots, because the slot below it cannot be
                                // used.
                                if ((minimum < 0) || (minimum >= (3)))
                                {
                                    this.btnDown.Enabled = false;
                                }
                            }
                            else
                            {
                                if ((minimum < 0) || (minimum >= conditionArray.Length))
                                {
                                    btnDelete.Enabled = false;
                                }
                                if ((minimum < 1) || (minimum >= conditionArray.Length))
                                {
                                    btnUp.Enabled = false;
                                }
                                if ((minimum < 0) || (minimum >= (conditionArray.Length - 1)))
                                {
                                    this.btnDown.Enabled = false;
                                }

                            }
                        }
                    }
                    break;
                case ComplexType.Count:
                    {
                        ConditionData[] conditionDataArray
                            = reportTriggerData.ConditionCountDataArray;
                        int row = grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed;
                        List<int> selectedRows = grdComplexCount.SelectedRows;
                        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                              this._settingControl.SettingIndex))
                        {
                            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (row >= 0) && (row < 4));
                        }
                        else
                        {
                            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (row >= 0) && (row < conditionDataArray.Length));
                        }

                        this.btnDelete.Enabled = selectedRows.Count > 0;
                        this.btnUp.Enabled = selectedRows.Count > 0;
                        this.btnDown.Enabled = selectedRows.Count > 0;

                        // The count list applies only the array-length bounds to Delete, Up and
                        // Down, with no high-speed branch.
                        for (int i = 0; i < selectedRows.Count; i++)
                        {
                            int minimum = selectedRows[i] - grdComplexCount.Rows.Fixed;
                            if ((minimum < 0) || (minimum >= conditionDataArray.Length))
                            {
                                this.btnDelete.Enabled = false;
                            }
                            if ((minimum < 1) || (minimum >= conditionDataArray.Length))
                            {
                                this.btnUp.Enabled = false;
                            }
                            if ((minimum < 0) || (minimum >= (conditionDataArray.Length - 1)))
                            {
                                this.btnDown.Enabled = false;
                            }
                        }
                    }
                    break;
                case ComplexType.Order:

                    {
                        ConditionOrderData[] conditionDataArray
                            = reportTriggerData.ConditionOrderDataArray;
                        int row = grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed;
                        List<int> selectedRows = grdComplexOrder.SelectedRows;
                        if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                              this._settingControl.SettingIndex))
                        {
                            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (row >= 0) && (row < 4));
                        }
                        else
                        {
                            this.btnEdit.Enabled = ((selectedRows.Count == 1) && (row >= 0) && (row < conditionDataArray.Length));
                        }
                        this.btnDelete.Enabled = selectedRows.Count > 0;
                        this.btnUp.Enabled = selectedRows.Count > 0;
                        this.btnDown.Enabled = selectedRows.Count > 0;

                        // The order list follows the same rules as the compare list, including the
                        // four-slot limit under high-speed sampling.
                        for (int i = 0; i < selectedRows.Count; i++)
                        {
                            int minimum = selectedRows[i] - grdComplexOrder.Rows.Fixed;
                            if (DataManager.GetDeviceDataHighSpeed(this._settingControl.SettingType,
                                                  this._settingControl.SettingIndex))
                            {
                                if ((minimum < 0) || (minimum >= 4))
                                {
                                    this.btnDelete.Enabled = false;
                                }
                                if ((minimum < 1) || (minimum >= 4))
                                {
                                    this.btnUp.Enabled = false;
                                }
                                if ((minimum < 0) || (minimum >= (3)))
                                {
                                    this.btnDown.Enabled = false;
                                }
                            }
                            else
                            {
                                if ((minimum < 0) || (minimum >= conditionDataArray.Length))
                                {
                                    this.btnDelete.Enabled = false;
                                }
                                if ((minimum < 1) || (minimum >= conditionDataArray.Length))
                                {
                                    this.btnUp.Enabled = false;
                                }
                                if ((minimum < 0) || (minimum >= (conditionDataArray.Length - 1)))
                                {
                                    this.btnDown.Enabled = false;
                                }
                            }
                        }
                    }

                    break;
            }
        }

        #endregion

        #region GridSelChange

        /// <summary>
        /// グリッドの選択範囲変更イベントです。
        /// </summary>
        private void GridSelChange(object sender, System.EventArgs e)
        {
            // A selection change affects both the page buttons and the toolbar, so both are
            // refreshed.
            this.RedrawButtons();
            AppManager.GetInstance().RedrawToolBar();
        }
        #endregion

        #region grdComplex_KeyDown

        /// <summary>
        /// 複合トリガ条件グリッドのKeyDownイベント
        /// </summary>
        private void grdComplex_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key goes through the delete button only when that button is visible and
            // enabled, so the same selection rules apply.
            if (e.KeyCode == Keys.Delete)
            {
                if (this.btnDelete.Visible && this.btnDelete.Enabled)
                {
                    this.btnDelete_Click(sender, e);
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                // Modifiers must equal Control exactly, so combinations such as Ctrl+Shift+C or
                // Ctrl+Alt+V are not handled.
                if (IsMenuCopySettingEnabled())
                {
                    MenuCopySetting();
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                if (IsMenuPasteSettingEnabled())
                {
                    MenuPasteSetting();
                }
            }
        }

        #endregion

        #region grdComplex_DoubleClick

        /// <summary>
        /// A double-click opens the edit dialog through btnEdit_Click, which picks the grid from
        /// the selected complex type rather than from the sender. Clicks on a header row, judged by
        /// the mouse Y position, are ignored.
        /// </summary>
        private void grdComplex_DoubleClick(object sender, EventArgs e)
        {
            // 見出し行の場合は編集を行わない
            if (sender == this.grdComplexCompare && 
                e is MouseEventArgs && 
                this.grdComplexCompare.IsRowHeader(((MouseEventArgs)e).Y))
            {
                return;
            }

            if (sender == this.grdComplexCount && 
                e is MouseEventArgs && 
                this.grdComplexCount.IsRowHeader(((MouseEventArgs)e).Y))
            {
                return;
            }

            if (sender == this.grdComplexOrder && 
                e is MouseEventArgs && 
                this.grdComplexOrder.IsRowHeader(((MouseEventArgs)e).Y))
            {
                return;
            }

            if (btnEdit.Visible && btnEdit.Enabled)
            {
                // The edit button's state already encodes the single-row and high-speed rules, so
                // a double-click cannot open a dialog the button would refuse.
                btnEdit_Click(sender, e);
            }
        }

        #endregion

        #region ContextMenu

        /// <summary>
        /// コンテキストメニューオープン
        /// </summary>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // 編集用ボタンの表示処理
            this.contextMenuCopySetting.Enabled = this.IsMenuCopySettingEnabled();
            // The context menu items use the same copy and paste enable checks as the keyboard
            // shortcuts, and follow the delete button's state.
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();

            // 編集用ボタンの表示処理
            this.contextMenuDelete.Enabled = this.btnDelete.Visible && this.btnDelete.Enabled;
        }

        /// <summary>
        /// コンテキストメニューコピー
        /// </summary>
        private void contextMenuCopySetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuCopySettingEnabled())
            {
                // Copying through the menu ends with another toolbar redraw, after the one
                // MenuCopySetting does itself.
                this.MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }

        /// <summary>
        /// コンテキストメニュー貼り付け
        /// </summary>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e)
        {
            if (this.IsMenuPasteSettingEnabled())
            {
                this.MenuPasteSetting();
            }
        }

        /// <summary>
        /// コンテキストメニュー削除
        /// </summary>
        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            if (this.btnDelete.Visible && this.btnDelete.Enabled)
            {
                // Delete from the menu goes through the same handler as the button, including the
                // empty-selection error and the confirmation.
                this.btnDelete_Click(sender, e);
            }
        }
        #endregion ContextMenu
        #region Disposeオーバーライド

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the components created with it, such as the
            // custom grids and the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コードの生成

        /// <summary>
        /// Builds the control tree. CheckedChanged of every radio button and checkbox, the count
        /// text, the combo selection and edits in the order grid are wired to DataChanged. KeyDown,
        /// SelChange and DoubleClick of the three complex grids go to shared handlers. Row counts
        /// include the fixed rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportTriggerControl));
            this.lblSynchronous = new System.Windows.Forms.Label();
            this.chkSynchronous = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblReportTriggerTitle = new System.Windows.Forms.Label();
            this.grpComplex = new System.Windows.Forms.GroupBox();
            this.lblComplexTypeOrder = new System.Windows.Forms.Label();
            this.lblComplexTypeCount = new System.Windows.Forms.Label();
            this.lblComplexTypeAnd = new System.Windows.Forms.Label();
            this.grpComplexCondition = new System.Windows.Forms.GroupBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.grdComplexCompare = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuCopySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPasteSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grdComplexCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.grdComplexOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.lblComplexTypeOr = new System.Windows.Forms.Label();
            this.rdoComplexTypeCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoComplexTypeOr = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoComplexTypeAnd = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoComplexTypeOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplexOrder = new System.Windows.Forms.GroupBox();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.chkTimeout = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCheckBox(this.components);
            this.lblOrderTypeDifferentOrder = new System.Windows.Forms.Label();
            this.lblOrderTypeComplete = new System.Windows.Forms.Label();
            this.rdoOrderTypeDifferentOrder = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoOrderTypeComplete = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplexCount = new System.Windows.Forms.GroupBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.txtCount = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomIntegerTextBox();
            this.lblConditionType = new System.Windows.Forms.Label();
            this.lblCountTypeEndCondition = new System.Windows.Forms.Label();
            this.lblCountTypeCountOver = new System.Windows.Forms.Label();
            this.rdoCountTypeEndCondition = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoCountTypeCountOver = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.lblCountConditionType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomCharTextBox();
            this.cmbCountConditionType = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomComboBox(this.components);
            this.panelSimple = new System.Windows.Forms.Panel();
            this.btnEditSimple = new System.Windows.Forms.Button();
            this.grdSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomFlexGrid(this.components);
            this.rdoTriggerTypeComplex = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoTriggerTypeSimple = new GalleRex.QD81DL96.HSDLUtil.Ctrl.Component.CustomRadioButton(this.components);
            this.grpComplex.SuspendLayout();
            this.grpComplexCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexOrder)).BeginInit();
            this.grpComplexOrder.SuspendLayout();
            this.grpComplexCount.SuspendLayout();
            this.panelSimple.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSimple)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSynchronous
            // 
            resources.ApplyResources(this.lblSynchronous, "lblSynchronous");
            this.lblSynchronous.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSynchronous.Name = "lblSynchronous";
            // 
            // chkSynchronous
            // 
            resources.ApplyResources(this.chkSynchronous, "chkSynchronous");
            this.chkSynchronous.BoolValue = false;
            this.chkSynchronous.Name = "chkSynchronous";
            this.chkSynchronous.UseVisualStyleBackColor = true;
            this.chkSynchronous.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblReportTriggerTitle
            // 
            resources.ApplyResources(this.lblReportTriggerTitle, "lblReportTriggerTitle");
            this.lblReportTriggerTitle.Name = "lblReportTriggerTitle";
            // 
            // grpComplex
            // 
            this.grpComplex.Controls.Add(this.lblComplexTypeOrder);
            this.grpComplex.Controls.Add(this.lblComplexTypeCount);
            this.grpComplex.Controls.Add(this.lblComplexTypeAnd);
            this.grpComplex.Controls.Add(this.grpComplexCondition);
            this.grpComplex.Controls.Add(this.lblComplexTypeOr);
            this.grpComplex.Controls.Add(this.rdoComplexTypeCount);
            this.grpComplex.Controls.Add(this.rdoComplexTypeOr);
            this.grpComplex.Controls.Add(this.rdoComplexTypeAnd);
            this.grpComplex.Controls.Add(this.rdoComplexTypeOrder);
            this.grpComplex.Controls.Add(this.grpComplexOrder);
            this.grpComplex.Controls.Add(this.grpComplexCount);
            resources.ApplyResources(this.grpComplex, "grpComplex");
            this.grpComplex.Name = "grpComplex";
            this.grpComplex.TabStop = false;
            // 
            // lblComplexTypeOrder
            // 
            resources.ApplyResources(this.lblComplexTypeOrder, "lblComplexTypeOrder");
            this.lblComplexTypeOrder.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComplexTypeOrder.Name = "lblComplexTypeOrder";
            // 
            // lblComplexTypeCount
            // 
            resources.ApplyResources(this.lblComplexTypeCount, "lblComplexTypeCount");
            this.lblComplexTypeCount.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComplexTypeCount.Name = "lblComplexTypeCount";
            // 
            // lblComplexTypeAnd
            // 
            resources.ApplyResources(this.lblComplexTypeAnd, "lblComplexTypeAnd");
            this.lblComplexTypeAnd.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComplexTypeAnd.Name = "lblComplexTypeAnd";
            // 
            // grpComplexCondition
            // 
            this.grpComplexCondition.Controls.Add(this.btnEdit);
            this.grpComplexCondition.Controls.Add(this.btnDown);
            this.grpComplexCondition.Controls.Add(this.btnUp);
            this.grpComplexCondition.Controls.Add(this.btnDelete);
            this.grpComplexCondition.Controls.Add(this.grdComplexCompare);
            this.grpComplexCondition.Controls.Add(this.grdComplexCount);
            this.grpComplexCondition.Controls.Add(this.grdComplexOrder);
            resources.ApplyResources(this.grpComplexCondition, "grpComplexCondition");
            this.grpComplexCondition.Name = "grpComplexCondition";
            this.grpComplexCondition.TabStop = false;
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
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
            this.btnUp.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.btnUp, "btnUp");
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
            // grdComplexCompare
            // 
            this.grdComplexCompare.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdComplexCompare.AllowEditing = false;
            this.grdComplexCompare.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdComplexCompare.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdComplexCompare.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdComplexCompare, "grdComplexCompare");
            this.grdComplexCompare.ContextMenuStrip = this.contextMenuStrip;
            this.grdComplexCompare.ExtendLastCol = true;
            this.grdComplexCompare.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdComplexCompare.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdComplexCompare.Name = "grdComplexCompare";
            this.grdComplexCompare.Rows.Count = 9;
            this.grdComplexCompare.Rows.DefaultSize = 16;
            this.grdComplexCompare.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexCompare.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCompare.SelectedCols")));
            this.grdComplexCompare.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCompare.SelectedRows")));
            this.grdComplexCompare.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexCompare.StyleInfo = resources.GetString("grdComplexCompare.StyleInfo");
            this.grdComplexCompare.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
            this.grdComplexCompare.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexCompare.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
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
            // grdComplexCount
            // 
            this.grdComplexCount.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdComplexCount.AllowEditing = false;
            this.grdComplexCount.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdComplexCount.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdComplexCount.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdComplexCount, "grdComplexCount");
            this.grdComplexCount.ContextMenuStrip = this.contextMenuStrip;
            this.grdComplexCount.ExtendLastCol = true;
            this.grdComplexCount.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdComplexCount.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdComplexCount.Name = "grdComplexCount";
            this.grdComplexCount.Rows.Count = 4;
            this.grdComplexCount.Rows.DefaultSize = 16;
            this.grdComplexCount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexCount.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCount.SelectedCols")));
            this.grdComplexCount.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexCount.SelectedRows")));
            this.grdComplexCount.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexCount.StyleInfo = resources.GetString("grdComplexCount.StyleInfo");
            this.grdComplexCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
            this.grdComplexCount.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexCount.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
            // 
            // grdComplexOrder
            // 
            this.grdComplexOrder.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdComplexOrder.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdComplexOrder.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdComplexOrder.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdComplexOrder, "grdComplexOrder");
            this.grdComplexOrder.ContextMenuStrip = this.contextMenuStrip;
            this.grdComplexOrder.ExtendLastCol = true;
            this.grdComplexOrder.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdComplexOrder.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdComplexOrder.Name = "grdComplexOrder";
            this.grdComplexOrder.Rows.Count = 5;
            this.grdComplexOrder.Rows.DefaultSize = 16;
            this.grdComplexOrder.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdComplexOrder.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexOrder.SelectedCols")));
            this.grdComplexOrder.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdComplexOrder.SelectedRows")));
            this.grdComplexOrder.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.grdComplexOrder.StyleInfo = resources.GetString("grdComplexOrder.StyleInfo");
            this.grdComplexOrder.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdComplexOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdComplex_KeyDown);
            this.grdComplexOrder.SelChange += new System.EventHandler(this.GridSelChange);
            this.grdComplexOrder.DoubleClick += new System.EventHandler(this.grdComplex_DoubleClick);
            // 
            // lblComplexTypeOr
            // 
            resources.ApplyResources(this.lblComplexTypeOr, "lblComplexTypeOr");
            this.lblComplexTypeOr.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblComplexTypeOr.Name = "lblComplexTypeOr";
            // 
            // rdoComplexTypeCount
            // 
            resources.ApplyResources(this.rdoComplexTypeCount, "rdoComplexTypeCount");
            this.rdoComplexTypeCount.BoolValue = false;
            this.rdoComplexTypeCount.Name = "rdoComplexTypeCount";
            this.rdoComplexTypeCount.UseVisualStyleBackColor = true;
            this.rdoComplexTypeCount.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoComplexTypeOr
            // 
            resources.ApplyResources(this.rdoComplexTypeOr, "rdoComplexTypeOr");
            this.rdoComplexTypeOr.BoolValue = false;
            this.rdoComplexTypeOr.Name = "rdoComplexTypeOr";
            this.rdoComplexTypeOr.UseVisualStyleBackColor = true;
            this.rdoComplexTypeOr.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoComplexTypeAnd
            // 
            resources.ApplyResources(this.rdoComplexTypeAnd, "rdoComplexTypeAnd");
            this.rdoComplexTypeAnd.BoolValue = false;
            this.rdoComplexTypeAnd.Name = "rdoComplexTypeAnd";
            this.rdoComplexTypeAnd.UseVisualStyleBackColor = true;
            this.rdoComplexTypeAnd.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoComplexTypeOrder
            // 
            resources.ApplyResources(this.rdoComplexTypeOrder, "rdoComplexTypeOrder");
            this.rdoComplexTypeOrder.BoolValue = false;
            this.rdoComplexTypeOrder.Name = "rdoComplexTypeOrder";
            this.rdoComplexTypeOrder.UseVisualStyleBackColor = true;
            this.rdoComplexTypeOrder.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplexOrder
            // 
            this.grpComplexOrder.Controls.Add(this.lblTimeout);
            this.grpComplexOrder.Controls.Add(this.chkTimeout);
            this.grpComplexOrder.Controls.Add(this.lblOrderTypeDifferentOrder);
            this.grpComplexOrder.Controls.Add(this.lblOrderTypeComplete);
            this.grpComplexOrder.Controls.Add(this.rdoOrderTypeDifferentOrder);
            this.grpComplexOrder.Controls.Add(this.rdoOrderTypeComplete);
            resources.ApplyResources(this.grpComplexOrder, "grpComplexOrder");
            this.grpComplexOrder.Name = "grpComplexOrder";
            this.grpComplexOrder.TabStop = false;
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimeout.Name = "lblTimeout";
            // 
            // chkTimeout
            // 
            resources.ApplyResources(this.chkTimeout, "chkTimeout");
            this.chkTimeout.BoolValue = false;
            this.chkTimeout.Name = "chkTimeout";
            this.chkTimeout.UseVisualStyleBackColor = true;
            this.chkTimeout.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblOrderTypeDifferentOrder
            // 
            resources.ApplyResources(this.lblOrderTypeDifferentOrder, "lblOrderTypeDifferentOrder");
            this.lblOrderTypeDifferentOrder.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblOrderTypeDifferentOrder.Name = "lblOrderTypeDifferentOrder";
            // 
            // lblOrderTypeComplete
            // 
            resources.ApplyResources(this.lblOrderTypeComplete, "lblOrderTypeComplete");
            this.lblOrderTypeComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblOrderTypeComplete.Name = "lblOrderTypeComplete";
            // 
            // rdoOrderTypeDifferentOrder
            // 
            resources.ApplyResources(this.rdoOrderTypeDifferentOrder, "rdoOrderTypeDifferentOrder");
            this.rdoOrderTypeDifferentOrder.BoolValue = false;
            this.rdoOrderTypeDifferentOrder.Name = "rdoOrderTypeDifferentOrder";
            this.rdoOrderTypeDifferentOrder.TabStop = true;
            this.rdoOrderTypeDifferentOrder.UseVisualStyleBackColor = true;
            this.rdoOrderTypeDifferentOrder.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoOrderTypeComplete
            // 
            resources.ApplyResources(this.rdoOrderTypeComplete, "rdoOrderTypeComplete");
            this.rdoOrderTypeComplete.BoolValue = false;
            this.rdoOrderTypeComplete.Name = "rdoOrderTypeComplete";
            this.rdoOrderTypeComplete.TabStop = true;
            this.rdoOrderTypeComplete.UseVisualStyleBackColor = true;
            this.rdoOrderTypeComplete.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpComplexCount
            // 
            this.grpComplexCount.Controls.Add(this.lblCount);
            this.grpComplexCount.Controls.Add(this.txtCount);
            this.grpComplexCount.Controls.Add(this.lblConditionType);
            this.grpComplexCount.Controls.Add(this.lblCountTypeEndCondition);
            this.grpComplexCount.Controls.Add(this.lblCountTypeCountOver);
            this.grpComplexCount.Controls.Add(this.rdoCountTypeEndCondition);
            this.grpComplexCount.Controls.Add(this.rdoCountTypeCountOver);
            this.grpComplexCount.Controls.Add(this.lblCountConditionType);
            this.grpComplexCount.Controls.Add(this.cmbCountConditionType);
            resources.ApplyResources(this.grpComplexCount, "grpComplexCount");
            this.grpComplexCount.Name = "grpComplexCount";
            this.grpComplexCount.TabStop = false;
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // txtCount
            // 
            resources.ApplyResources(this.txtCount, "txtCount");
            this.txtCount.IntValue = 0;
            this.txtCount.IsRequired = true;
            this.txtCount.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.txtCount.Max = 32767;
            this.txtCount.Min = 0;
            this.txtCount.Name = "txtCount";
            this.txtCount.StringValue = "";
            this.txtCount.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblConditionType
            // 
            resources.ApplyResources(this.lblConditionType, "lblConditionType");
            this.lblConditionType.Name = "lblConditionType";
            // 
            // lblCountTypeEndCondition
            // 
            resources.ApplyResources(this.lblCountTypeEndCondition, "lblCountTypeEndCondition");
            this.lblCountTypeEndCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCountTypeEndCondition.Name = "lblCountTypeEndCondition";
            // 
            // lblCountTypeCountOver
            // 
            resources.ApplyResources(this.lblCountTypeCountOver, "lblCountTypeCountOver");
            this.lblCountTypeCountOver.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblCountTypeCountOver.Name = "lblCountTypeCountOver";
            // 
            // rdoCountTypeEndCondition
            // 
            resources.ApplyResources(this.rdoCountTypeEndCondition, "rdoCountTypeEndCondition");
            this.rdoCountTypeEndCondition.BoolValue = false;
            this.rdoCountTypeEndCondition.Name = "rdoCountTypeEndCondition";
            this.rdoCountTypeEndCondition.TabStop = true;
            this.rdoCountTypeEndCondition.UseVisualStyleBackColor = true;
            this.rdoCountTypeEndCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoCountTypeCountOver
            // 
            resources.ApplyResources(this.rdoCountTypeCountOver, "rdoCountTypeCountOver");
            this.rdoCountTypeCountOver.BoolValue = false;
            this.rdoCountTypeCountOver.Name = "rdoCountTypeCountOver";
            this.rdoCountTypeCountOver.TabStop = true;
            this.rdoCountTypeCountOver.UseVisualStyleBackColor = true;
            this.rdoCountTypeCountOver.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCountConditionType
            // 
            resources.ApplyResources(this.lblCountConditionType, "lblCountConditionType");
            this.lblCountConditionType.IsRequired = false;
            this.lblCountConditionType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.lblCountConditionType.Name = "lblCountConditionType";
            this.lblCountConditionType.ReadOnly = true;
            this.lblCountConditionType.StringValue = "";
            this.lblCountConditionType.TabStop = false;
            // 
            // cmbCountConditionType
            // 
            this.cmbCountConditionType.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCountConditionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCountConditionType, "cmbCountConditionType");
            this.cmbCountConditionType.FormattingEnabled = true;
            this.cmbCountConditionType.IntValue = 0;
            this.cmbCountConditionType.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.cmbCountConditionType.Name = "cmbCountConditionType";
            this.cmbCountConditionType.ReadOnly = false;
            this.cmbCountConditionType.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // panelSimple
            // 
            this.panelSimple.Controls.Add(this.btnEditSimple);
            this.panelSimple.Controls.Add(this.grdSimple);
            resources.ApplyResources(this.panelSimple, "panelSimple");
            this.panelSimple.Name = "panelSimple";
            // 
            // btnEditSimple
            // 
            resources.ApplyResources(this.btnEditSimple, "btnEditSimple");
            this.btnEditSimple.Name = "btnEditSimple";
            this.btnEditSimple.UseVisualStyleBackColor = true;
            this.btnEditSimple.Click += new System.EventHandler(this.btnEditSimple_Click);
            // 
            // grdSimple
            // 
            this.grdSimple.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdSimple.AllowEditing = false;
            this.grdSimple.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdSimple.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grdSimple.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.grdSimple, "grdSimple");
            this.grdSimple.ExtendLastCol = true;
            this.grdSimple.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.grdSimple.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.grdSimple.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
            this.grdSimple.Name = "grdSimple";
            this.grdSimple.Rows.Count = 2;
            this.grdSimple.Rows.DefaultSize = 16;
            this.grdSimple.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSimple.SelectedCols = ((System.Collections.Generic.List<int>)(resources.GetObject("grdSimple.SelectedCols")));
            this.grdSimple.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdSimple.SelectedRows")));
            this.grdSimple.StyleInfo = resources.GetString("grdSimple.StyleInfo");
            // 
            // rdoTriggerTypeComplex
            // 
            resources.ApplyResources(this.rdoTriggerTypeComplex, "rdoTriggerTypeComplex");
            this.rdoTriggerTypeComplex.BoolValue = false;
            this.rdoTriggerTypeComplex.Name = "rdoTriggerTypeComplex";
            this.rdoTriggerTypeComplex.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeComplex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoTriggerTypeSimple
            // 
            resources.ApplyResources(this.rdoTriggerTypeSimple, "rdoTriggerTypeSimple");
            this.rdoTriggerTypeSimple.BoolValue = false;
            this.rdoTriggerTypeSimple.Name = "rdoTriggerTypeSimple";
            this.rdoTriggerTypeSimple.UseVisualStyleBackColor = true;
            this.rdoTriggerTypeSimple.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // ReportTriggerControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rdoTriggerTypeComplex);
            this.Controls.Add(this.rdoTriggerTypeSimple);
            this.Controls.Add(this.panelSimple);
            this.Controls.Add(this.lblSynchronous);
            this.Controls.Add(this.chkSynchronous);
            this.Controls.Add(this.lblReportTriggerTitle);
            this.Controls.Add(this.grpComplex);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportTriggerControl";
            this.grpComplex.ResumeLayout(false);
            this.grpComplex.PerformLayout();
            this.grpComplexCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCompare)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdComplexOrder)).EndInit();
            this.grpComplexOrder.ResumeLayout(false);
            this.grpComplexOrder.PerformLayout();
            this.grpComplexCount.ResumeLayout(false);
            this.grpComplexCount.PerformLayout();
            this.panelSimple.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSimple)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region コントロールの宣言

        private Label lblSynchronous;
        /// <summary>
        /// Synchronous sampling flag. DataChanged refuses it while the device data uses continuous
        /// sampling.
        /// </summary>
        private CustomCheckBox chkSynchronous;
        private Label lblReportTriggerTitle;
        private GroupBox grpComplex;
        private Label lblComplexTypeOrder;
        private Label lblComplexTypeCount;
        private Label lblComplexTypeAnd;
        private GroupBox grpComplexCondition;
        private Button btnEdit;
        private Button btnDown;
        private Button btnUp;
        private Button btnDelete;
        private Label lblComplexTypeOr;
        private CustomRadioButton rdoComplexTypeCount;
        private CustomRadioButton rdoComplexTypeOr;
        private CustomRadioButton rdoComplexTypeAnd;
        private CustomRadioButton rdoComplexTypeOrder;
        private Panel panelSimple;
        private CustomFlexGrid grdSimple;
        private Button btnEditSimple;
        private GroupBox grpComplexCount;
        private Label lblCount;
        /// <summary>
        /// Count condition type. It is hidden, and forced to GreaterThan, while count-over is
        /// selected.
        /// </summary>
        private CustomComboBox cmbCountConditionType;
        /// <summary>
        /// Count value. The designer sets its range to 0 to 32767, and CheckRequired requires it
        /// while it is shown.
        /// </summary>
        private CustomIntegerTextBox txtCount;
        private Label lblConditionType;
        private Label lblCountTypeEndCondition;
        private Label lblCountTypeCountOver;
        private CustomRadioButton rdoCountTypeEndCondition;
        private CustomRadioButton rdoCountTypeCountOver;
        private GroupBox grpComplexOrder;
        private Label lblTimeout;
        private CustomCheckBox chkTimeout;
        private Label lblOrderTypeDifferentOrder;
        private Label lblOrderTypeComplete;
        private CustomRadioButton rdoOrderTypeDifferentOrder;
        private CustomRadioButton rdoOrderTypeComplete;
        /// <summary>
        /// Compare list grid, shared by the OR and AND combinations. Which list it shows depends on
        /// the backup swap in DataChanged.
        /// </summary>
        private CustomFlexGrid grdComplexCompare;
        private CustomFlexGrid grdComplexCount;
        private CustomFlexGrid grdComplexOrder;
        /// <summary>
        /// Read-only text box shown in place of cmbCountConditionType while count-over is selected.
        /// </summary>
        private CustomCharTextBox lblCountConditionType;
        /// <summary>
        /// Context menu shared by all three complex grids. Opening it refreshes the enabled state
        /// of copy, paste and delete.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem contextMenuCopySetting;
        private ToolStripMenuItem contextMenuPasteSetting;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem contextMenuDelete;
        /// <summary>
        /// The trigger-kind radio button checked by most methods to choose between simple and
        /// complex handling.
        /// </summary>
        private CustomRadioButton rdoTriggerTypeComplex;
        private CustomRadioButton rdoTriggerTypeSimple;
        private CustomRadioButton rdoComplexTypeBk;
        /// <summary>
        /// Per-grid cell styles created in the constructor. RedrawGrid applies them to the data
        /// columns of each row.
        /// </summary>
        private C1.Win.C1FlexGrid.CellStyle cellStyleCompareEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleCompareDisabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleCountEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleCountDisabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleOrderEnabled;
        private C1.Win.C1FlexGrid.CellStyle cellStyleOrderDisabled;


        #endregion

        #endregion
    }
}
