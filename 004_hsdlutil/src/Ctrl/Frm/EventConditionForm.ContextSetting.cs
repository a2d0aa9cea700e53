/*
 * Handles part of the event condition dialog: importing device data, releasing its label link and
 * showing it, plus copying and pasting rows of the three complex-condition grids. The three index
 * setters pick which stored setting and which event condition the handlers read and write, so they
 * must be set before the dialog is used. Copy stores references to the selected rows in the
 * application-wide CopyDataInfo, tagged with this form's Name and the grid's Name. Paste checks
 * that tag, keeps rollback copies and writes clones starting at the selected top row. It then
 * saves the condition back through SetEventConditionData and redraws the grid and buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm {
    public partial class EventConditionForm : DialogForm {
        #region member
        /// <summary>
        /// Write-only inputs; every DataManager lookup in this class goes through these three
        /// fields, so the caller sets them before any handler can fire.
        /// </summary>
        public SettingType SettingType { set { this._settingType = value; } }
        public int SettingIndex { set { this._settingIndex = value; } }
        public int EventConditionIndex { set { this._eventConditionIndex = value; } }
        #endregion

        #region EventHandler

        /// <summary>
        /// 比較タイプ・パターンの行をダブルクリックした際に行う動作
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void grdComplex_DoubleClick(object sender, EventArgs e) {
            // A double-click whose mouse Y falls in a grid's row header is ignored, for each of
            // the three complex grids.
            if (sender == grdComplexCompare &&
                e is MouseEventArgs &&
                grdComplexCompare.IsRowHeader(((MouseEventArgs)e).Y))
                return;
            if (sender == grdComplexCount &&
                e is MouseEventArgs &&
                grdComplexCount.IsRowHeader(((MouseEventArgs)e).Y))
                return;
            if (sender == grdComplexOrder &&
                e is MouseEventArgs &&
                grdComplexOrder.IsRowHeader(((MouseEventArgs)e).Y))
                return;

            // Otherwise the double-click acts like the edit button, but only when that button
            // could be pressed, so it obeys the same availability rules.
            if (btnEdit.Visible && btnEdit.Enabled)
                btnEdit_Click(sender, e);
        }

        /// <summary>
        /// アドレスの値を定義へインポートする処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void btnImport_Click(object sender, EventArgs e) {
            // The wait cursor is put back in the finally block, so each early return below still
            // restores the default cursor.
            this.Cursor = Cursors.WaitCursor;
            try {

                SettingType st = this._settingType;
                int r = this._settingIndex;
                List<DeviceData> importedDeviceData;
                // The condition's current device-data slot is passed to the import, so it can
                // target the entry already in use; the value is -1 when none is assigned.
                int selIndex = this.GetEventConditionData().SimpleConditionData.IDeviceDataIndex;
                bool result = Common.LabelManager.MenuImportLabel(this, st, r, LabelRelationType.None, -1, DeviceDataType.Condition, selIndex, null, out importedDeviceData);
                // The displayed name is synced before the import result is checked, so this runs
                // even when the import fails or is cancelled.
                this.ImportRedrawDeviceData();
                if (!result)
                    return;
                else if (importedDeviceData.Count > 0) { // デバイスデータがインポートされた場合ラベルラベルリレーション情報及びアドレスが変更されるので表示中のデータを更新
                    EventConditionData ecd = this.GetEventConditionData();
                    int devDataIdx = ecd.SimpleConditionData.IDeviceDataIndex;
                    // A condition without a device-data slot gets one reserved here; if no slot is
                    // free the error is shown and the imported data is discarded.
                    if (devDataIdx == -1) {
                        AppCheckResult acr = DataManager.CheckAddDeviceDataCount(this._settingType, this._settingIndex, out devDataIdx);
                        if (acr.IsError) {
                            acr.ShowMessageBox((ushort)777, (ushort)0);
                            return;
                        }
                        ecd.SimpleConditionData.IDeviceDataIndex = devDataIdx;
                    }
                    // Only the first imported entry is used, even if the import returned several.
                    DeviceData deviceData = importedDeviceData[0];
                    DeviceData[] allDeviceData = DataManager.GetDeviceDataArray(st, r);
                    // The imported entry replaces the slot in the array returned by
                    // GetDeviceDataArray; no separate set call follows.
                    allDeviceData[devDataIdx] = deviceData;
                    this.RedrawDeviceData(deviceData);
                    this.isChanged = true;
                    this.RedrawButtons();
                }
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 表示中のデバイスデータの値を定義に反映する処理
        /// </summary>
        private void ImportRedrawDeviceData() {
            // Called after an import attempt to keep the displayed name when the stored entry has
            // lost its label link.
            SettingType type = this._settingType;
            int r = this._settingIndex;
            EventConditionData ecd = this.GetEventConditionData();
            int selIndex = ecd.SimpleConditionData.IDeviceDataIndex;
            if (selIndex != -1) {
                DeviceData[] deviceDataList = DataManager.GetDeviceDataArray(type, r);
                DeviceData deviceData = deviceDataList[selIndex];
                // The cached type comes from the last RedrawDeviceData. It differs from the stored
                // one when the shown entry was label-linked and the stored one now is not.
                // Example: the form showed a linked entry and the import reset its relation to
                // None. The name typed in the read-only-off box is then written back, so it
                // survives the redraw.
                if (this.labelRelationType != LabelRelationType.None
                    && deviceData.LabelRelationData.LabelRelationType == LabelRelationType.None) {
                    deviceData.StrDataName = this.txtDeviceName.StringValue;
                    this.RedrawDeviceData(deviceData);
                }
            }
        }

        /// <summary>
        /// リリースボタン押下時にラベルとアドレスのリレーション情報を削除する処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void btnRelease_Click(object sender, EventArgs e) {
            // The release asks for confirmation first; any answer but OK leaves the data
            // untouched.
            CtrlError err = new CtrlError(GuiIconIdType.Question, (ushort)777, (ushort)0, Resources.ReleaseConfirmMessage);
            DialogResult result = err.ShowMessageBox();
            if (result != DialogResult.OK)
                return;
            EventConditionData ecd = this.GetEventConditionData();
            int selIndex = ecd.SimpleConditionData.IDeviceDataIndex;
            DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
            DeviceData deviceData = deviceDataArray[selIndex];
            // A new LabelRelationData drops the label link. The name, scale transform and output
            // type are then taken from what the form shows, so the user's values stay on the now
            // unlinked entry.
            deviceData.LabelRelationData = new LabelRelationData();
            deviceData.StrDataName = this.txtDeviceName.StringValue;
            deviceData.StrScaleTransform = this.ctrlScaleTransform.StrScaleTransform;
            deviceData.OutputTypeData = this.outputTypeData;
            this.RedrawDeviceData(deviceData);
            this.isChanged = true;
            this.RedrawButtons();
        }

        /// <summary>
        /// デバイスデータの内容を表示を更新する処理
        /// </summary>
        /// <param name="deviceData">デバイスデータ</param>
        private void RedrawDeviceData(DeviceData deviceData) {
            // The relation type and output type are cached in fields, because
            // ImportRedrawDeviceData and btnRelease_Click read them later.
            this.labelRelationType = deviceData.LabelRelationData.LabelRelationType;
            this.txtDeviceName.StringValue = deviceData.StrDataName;
            this.txtDeviceStart.StringValue = deviceData.StrDeviceStart;
            this.cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
            this.cmbDataType.IntValue = (int)deviceData.DataType;
            this.txtSize.IntValue = deviceData.ISize;
            this.ctrlScaleTransform.StrScaleTransform = deviceData.StrScaleTransform;
            this.outputTypeData = deviceData.OutputTypeData;
            FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
            // The output type text depends on the data type, the output type data and the
            // setting's file type data.
            this.txtOutputType.Text = DataManager.GetOutputTypeData(deviceData.DataType, this.outputTypeData, fileTypeData);
            // A label-linked entry takes its address, CPU, data type and size from the label, so
            // only its name and scale transform stay editable. An unlinked entry locks the name
            // and opens the address fields.
            if (deviceData.LabelRelationData.LabelRelationType != LabelRelationType.None) {
                this.txtDeviceName.ReadOnly = false;
                this.txtDeviceStart.ReadOnly = true;
                this.cmbAccessCpu.ReadOnly = true;
                this.cmbDataType.ReadOnly = true;
                this.txtSize.ReadOnly = true;
                this.ctrlScaleTransform.ReadOnly = false;
            }
            else {
                this.txtDeviceName.ReadOnly = true;
                this.txtDeviceStart.ReadOnly = false;
                this.cmbAccessCpu.ReadOnly = false;
                this.cmbDataType.ReadOnly = false;
                this.txtSize.ReadOnly = false;
                this.ctrlScaleTransform.ReadOnly = false;
            }
            // The labels are redrawn from the start address box and the buttons refreshed, so
            // their state follows the new read-only layout.
            this.RedrawLabels(this.txtDeviceStart);
            this.RedrawButtons();
        }

        /// <summary>
        /// デバイスデータ開始編集開始前の入力値を保持する処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void txtDeviceStart_Validated(object sender, EventArgs e) {
            // Validated fires only after validation succeeds, so this backup always holds the last
            // accepted start address text.
            this.deviceStartBk = this.txtDeviceStart.Text;
        }

        /// <summary>
        /// 比較条件リスト、件数指定リスト、順序条件リストで各キーが押された場合に行う処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つKeyEventArgs</param>
        private void grdComplex_KeyDown(object sender, KeyEventArgs e) {

            // DELETE キー押下
            if (e.KeyCode == Keys.Delete) {
                // Delete goes through the delete button's handler only when that button is visible
                // and enabled; each branch returns, so one key press triggers at most one action.
                if (btnDelete.Visible && btnDelete.Enabled) {
                    btnDelete_Click(sender, e);
                }
                return;
            }
            // CTRL + Cキー押下
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C) {
                // Modifiers must equal Control exactly, so Ctrl+Shift+C or Ctrl+Alt+V do nothing
                // here; the same enabling checks as the context menu apply.
                if (this.IsMenuCopySettingEnabled()) {
                    this.MenuCopySetting();
                }
                return;
            }
            // CTRL + Vキー押下
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V) {
                if (this.IsMenuPasteSettingEnabled()) {
                    this.MenuPasteSetting();
                }
                return;
            }

        }

        /// <summary>
        /// コンテキストメニューの各項目が開く際に発生するイベントの処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つCancelEventArgs</param>
        private void contextMenuStrip_Opening(object sender, CancelEventArgs e) {
            // 各項目のEnable,Disable制御を行う
            this.contextMenuCopySetting.Enabled =  this.IsMenuCopySettingEnabled();
            // Enabled states are recomputed each time the menu opens, because the selection and
            // the shared copy buffer may have changed since the last opening.
            this.contextMenuPasteSetting.Enabled = this.IsMenuPasteSettingEnabled();
            // Delete in the menu mirrors the delete button's availability, like the Delete key.
            this.contextMenuDelete.Enabled = btnDelete.Visible && btnDelete.Enabled;
        }

        /// <summary>
        /// 「コピー」押下時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void contextMenuCopySetting_Click(object sender, EventArgs e) {
            // Unlike Ctrl+C, the menu copy also refreshes the application toolbar after the shared
            // copy buffer changes.
            if (this.IsMenuCopySettingEnabled()) {
                this.MenuCopySetting();
                AppManager.GetInstance().RedrawToolBar();
            }
        }     

        /// <summary>
        /// 「貼り付け」押下時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void contextMenuPasteSetting_Click(object sender, EventArgs e) {
            // MenuPasteSetting repeats this check itself, so the guard only avoids the call.
            if (this.IsMenuPasteSettingEnabled()) {
                this.MenuPasteSetting();
            }
        }       

        /// <summary>
        /// 「削除」押下時に行う処理
        /// </summary>
        /// <param name="sender">イベント発生時に処理していた対象</param>
        /// <param name="e">イベント発生に関する情報を持つEventArgs</param>
        private void contextMenuDelete_Click(object sender, EventArgs e) {
            // The click is routed to the delete button's handler, so the menu and the button share
            // one delete path.
            if (btnDelete.Visible && btnDelete.Enabled) {
                btnDelete_Click(sender, e);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// 「表示→編集」の判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsMenuCopySettingEnabled() {

            // 複合タイプがチェックされていない場合
            if (!rdoEventTypeComplex.Checked)
                return false;

            // 複合タイプ
            ComplexType complexType = GetComplexType();

            // With the high-speed device-data flag set, only the first four data rows can be
            // copied. A grid row maps to a data index by subtracting the fixed header rows.
            // Example: with one fixed row, grid rows 1 to 4 give indices 0 to 3 and pass, while
            // row 5 gives index 4 and returns false. An empty selection passes the loop.
            if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex)) {
                switch (complexType) {
                    case ComplexType.Compare:
                        // 編集行が高速整数デバイスデータ条件行外の場合
                        List<int> rowComplexCompare = this.grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rowComplexCompare.Count; i++) {
                            int no = rowComplexCompare[i] - grdComplexCompare.Rows.Fixed;
                            if (no < 0 || no >= 4) {
                                return false;
                            }
                        }
                        break;

                    case ComplexType.Count:
                        // 編集行が高速整数デバイスデータ条件行外の場合
                        List<int> rowComplexCount = this.grdComplexCount.SelectedRows;
                        for (int i = 0; i < rowComplexCount.Count; i++) {
                            int no = rowComplexCount[i] - grdComplexCount.Rows.Fixed;
                            if (no < 0 || no >= 4) {
                                return false;
                            }
                        }
                        break;

                    case ComplexType.Order:
                        // 編集行が高速整数デバイスデータ条件行外の場合
                        List<int> rowComplexOrder = this.grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rowComplexOrder.Count; i++) {
                            int no = rowComplexOrder[i] - grdComplexOrder.Rows.Fixed;
                            if (no < 0 || no >= 4) {
                                return false;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }

            // Without the high-speed flag, any selection in the complex mode can be copied.
            return true;
        }

        /// <summary>
        /// 「表示→貼り付け」の判定
        /// </summary>
        /// <returns>判定結果</returns>
        private bool IsMenuPasteSettingEnabled() {

            // 複合タイプがチェックされていない場合
            if (!rdoEventTypeComplex.Checked)
                return false;

            // 複合タイプ
            ComplexType complexType = GetComplexType();

            // The same four-row limit as for copy applies to the rows selected as paste target.
            if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex)) {
                switch (complexType) {
                    case ComplexType.Compare:
                        // 編集行が高速整数デバイスデータ条件行外の場合
                        List<int> rowComplexCompare = this.grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rowComplexCompare.Count; i++) {
                            int no = rowComplexCompare[i] - grdComplexCompare.Rows.Fixed;
                            if (no < 0 || no >= 4) {
                                return false;
                            }
                        }
                        break;

                    case ComplexType.Count:
                        // 編集行が高速整数デバイスデータ条件行外の場合
                        List<int> rowComplexCount = this.grdComplexCount.SelectedRows;
                        for (int i = 0; i < rowComplexCount.Count; i++) {
                            int no = rowComplexCount[i] - grdComplexCount.Rows.Fixed;
                            if (no < 0 || no >= 4) {
                                return false;
                            }
                        }
                        break;

                    case ComplexType.Order:
                        // 編集行が高速整数デバイスデータ条件行外の場合
                        List<int> rowComplexOrder = this.grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rowComplexOrder.Count; i++) {
                            int no = rowComplexOrder[i] - grdComplexOrder.Rows.Fixed;
                            if (no < 0 || no >= 4) {
                                return false;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }

            // 複合タイプに対する
            // グリッドの名前を取得
            string gridName = "";
            // The grid name for the current complex type must match the name recorded at copy
            // time. Data copied from the Count grid therefore cannot be pasted into the Compare
            // grid.
            switch (complexType) {
                case ComplexType.Compare:
                    gridName = grdComplexCompare.Name;
                    break;

                case ComplexType.Count:
                    gridName = grdComplexCount.Name;
                    break;

                case ComplexType.Order:
                    gridName = grdComplexOrder.Name;
                    break;
            }
            // The buffer is shared across the application. It must come from a form with the same
            // Name and from the matching grid, and it must still hold data; MenuPasteSetting sets
            // that data to null after a paste over the source rows.
            CopyDataInfo copyData = AppManager.GetInstance().CopyDataInfo;
            if (copyData == null) {
                return false;
            }
            // クラス名が異なる場合
            if (copyData.ClassName != this.Name) {
                return false;
            }
            // グリッド名が異なる場合
            if (copyData.GridName != gridName) {
                return false;
            }
            // コピーデータがnullの場合
            if (copyData.CopyData == null) {
                return false;
            }
            // All checks passed: a compatible copy exists for the current grid.
            return true;
        }

        /// <summary>
        /// 設定をコピーする
        /// </summary>
        private void MenuCopySetting() {

            // 表示→編集の条件に達していない場合はなにもせずに終了
            if (!IsMenuCopySettingEnabled()) {
                // Re-checked here because Ctrl+C calls this directly, not only through the menu.
                return;
            }

            // コピーするイベント条件
            CopyDataInfo copyData = new CopyDataInfo();

            // 複合タイプに対する
            // グリッドの名前を取得
            string gridName = "";
            // The grid name is recorded with the copy, so IsMenuPasteSettingEnabled can refuse a
            // paste into a grid of a different type.
            ComplexType complexType = GetComplexType();
            switch (complexType) {
                case ComplexType.Compare:
                    gridName = grdComplexCompare.Name;
                    break;

                case ComplexType.Count:
                    gridName = grdComplexCount.Name;
                    break;

                case ComplexType.Order:
                    gridName = grdComplexOrder.Name;
                    break;
            }
            copyData.ClassName = this.Name;
            copyData.GridName = gridName;

            // 編集中の設定を取得
            DataManager instance = DataManager.GetInstance();
            // The list holds the array elements themselves, not clones, and may contain null for
            // blank rows. Cloning is done at paste time. RowList keeps raw grid row numbers, fixed
            // rows included, for the overlap check after a paste.
            EventConditionData eventCondition = GetEventConditionData();
            switch (complexType) {         
                case ComplexType.Compare:
                    //比較条件
                    List<EventConditionCompareData> eventConditionCompareList = new List<EventConditionCompareData>();
                    EventConditionCompareData[] eventConditionCompareArray = eventCondition.ConditionCompareDataArray;
                    // 選択中のInd
                    List<int> selectedCompareRows = this.grdComplexCompare.SelectedRows;
                    for (int i = 0; i < selectedCompareRows.Count; i++) {
                        int selectedIndex = selectedCompareRows[i] - this.grdComplexCompare.Rows.Fixed;
                        eventConditionCompareList.Add(eventConditionCompareArray[selectedIndex]); // コピー対象(参照)
                    }
                    copyData.CopyData = eventConditionCompareList; // インスタンスを格納
                    copyData.RowList = selectedCompareRows; // 選択行を格納
                    break;

                case ComplexType.Count:
                    // 件数指定
                    List<ConditionData> conditionCountList = new List<ConditionData>();
                    ConditionData[] conditionCountArray = eventCondition.ConditionCountDataArray;
                    // 選択中のInd
                    List<int> selectedCountRows = this.grdComplexCount.SelectedRows;
                    for (int i = 0; i < selectedCountRows.Count; i++) {
                        int selectedIndex = selectedCountRows[i] - this.grdComplexCount.Rows.Fixed;
                        conditionCountList.Add(conditionCountArray[selectedIndex]); // コピー対象(参照)
                    }
                    copyData.CopyData = conditionCountList; // インスタンスを格納
                    copyData.RowList = selectedCountRows; // 選択行を格納
                    break;

                case ComplexType.Order:
                    // 順序条件
                    List<ConditionOrderData> conditionOrderList = new List<ConditionOrderData>();
                    ConditionOrderData[] conditionOrderArray = eventCondition.ConditionOrderDataArray;
                    // 選択中のInd
                    List<int> selectedOrderRows = this.grdComplexOrder.SelectedRows;
                    for (int i = 0; i < selectedOrderRows.Count; i++) {
                        int selectedIndex = selectedOrderRows[i] - this.grdComplexOrder.Rows.Fixed;
                        conditionOrderList.Add(conditionOrderArray[selectedIndex]); // コピー対象(参照)
                    }
                    copyData.CopyData = conditionOrderList; // インスタンスを格納
                    copyData.RowList = selectedOrderRows; // 選択行を格納
                    break;
            }
            
            // Replacing the buffer drops any earlier copy, from this form or another.
            AppManager.GetInstance().CopyDataInfo = copyData;
        }

        /// <summary>
        /// 設定を貼り付けする
        /// </summary>
        private void MenuPasteSetting() {

            // 編集→表示の条件に達していない場合はなにもせずに終了
            if (!IsMenuPasteSettingEnabled()) {
                return;
            }

            // 編集中の設定Index
            int settingIndex = this._settingIndex;

            // 編集中の設定を取得
            DataManager instance = DataManager.GetInstance();
            // The rollback keeps a clone of the event condition and a copy of the device-data
            // array. Array Clone copies only the references, so the entries themselves are not
            // duplicated.
            EventConditionData eventConditionData = GetEventConditionData();

            // ロールバック用当該事象条件情報をクローン
            EventConditionData cloneForRollback = (EventConditionData)eventConditionData.Clone();
            // ロールバック用デバイスデータ配列をコピー
            DeviceData[] deviceDataForRollback = (DeviceData[])DataManager.GetDeviceDataArray(_settingType, _settingIndex).Clone();

            // コピー事象条件情報
            CopyDataInfo copyData = AppManager.GetInstance().CopyDataInfo;

            // 複合タイプ
            ComplexType complexType = GetComplexType();

            switch (complexType) {
                case ComplexType.Compare:

                    // The cast matches the stored list type, because IsMenuPasteSettingEnabled has
                    // checked that the grid name, and with it the complex type, is the same.
                    List<EventConditionCompareData> copyCompareList = (List<EventConditionCompareData>)copyData.CopyData;
                    // 比較条件情報リスト
                    EventConditionCompareData[] destConditionCompareArray = eventConditionData.ConditionCompareDataArray;

                    // 貼り付用条件情報リスト生成
                    List<int> pasteList = new List<int>();
                    for (int i = 0; i < copyCompareList.Count; i++) {
                        // A destination index is the copied row's offset plus the selected top
                        // grid row minus the fixed rows. Example: with one fixed row, top row 3
                        // and three copied rows, the targets are 2, 3 and 4.
                        int iDest = i + (grdComplexCompare.SelectedTopRow - 
                                         grdComplexCompare.Rows.Fixed/* 貼り付け先表示開始行インデックス */);
                        // The first pass collects the device-data slots of destination rows that
                        // will be overwritten, using the same bounds and high-speed limits as the
                        // writing pass. DataManager is then asked to delete them before any row
                        // changes. Rows with no slot (-1) or null rows add nothing.
                        if (iDest < destConditionCompareArray.Length &&
                            (!DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex) || iDest < 4/*高速整数行*/)) {
                            EventConditionCompareData destCondComp = destConditionCompareArray[iDest];
                            if (destCondComp != null && destCondComp.IDeviceDataIndex != -1) {
                                pasteList.Add(destCondComp.IDeviceDataIndex);
                            }
                        }

                    }
                    // 再利用がない貼り付け先のデバイスデータを削除
                    AppCheckResult appChkResult = DataManager.CheckDeleteDeviceDataIndex(this._settingType, settingIndex, pasteList);
                    // A failed delete check stops the paste before any destination row has been
                    // modified.
                    if (appChkResult.IsError) {
                        appChkResult.ShowMessageBox((ushort)777, (ushort)0);
                        return;
                    }

                    // 貼り付け先に格納
                    for (int i = 0; i < copyCompareList.Count; i++) {

                        // 貼り付け行(貼り付け先行)
                        int index = i + (grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed/*貼り付け先表示開始行インデックス*/);

                        // 高速整数の場合は高速整数行(4行目まで)のみ
                        // each行確認
                        if (!DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex) || index < 4/*高速整数行*/) {

                            // Copied rows that would fall past the end of the destination array
                            // are dropped silently.
                            if (index < destConditionCompareArray.Length) {
                                // 条件情報
                                if (copyCompareList[i] == null) {
                                    // 貼り付け行 がBlankだった場合は貼り付け先表示コードもBlank
                                    destConditionCompareArray[index] = null;
                                } else {
                                    // The condition is cloned, but its device-data index still
                                    // names the source row's entry; the next steps give it its own
                                    // entry.
                                    destConditionCompareArray[index] = (EventConditionCompareData)copyCompareList[i].Clone();

                                    // デバイスデータ
                                    int deviceDataIndex;

                                    // コピー先のFileTypeに空きがあるか確認
                                    AppCheckResult acr = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
                                    // A failure here can happen after earlier rows were already
                                    // written. So the stored condition and the device-data array
                                    // are both restored from the rollback copies before returning.
                                    if (acr.IsError) {
                                        acr.ShowMessageBox((ushort)777, (ushort)0);
                                        // 当初のデータに置き換え
                                        SetEventConditionData(cloneForRollback);
                                        DataManager.SetDeviceDataArray(_settingType, _settingIndex, deviceDataForRollback);
                                        return;
                                    }

                                    DeviceData[] deviceDataList = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
                                    // This reads the source entry through the cloned index, clones
                                    // it into the newly reserved slot and repoints the pasted
                                    // condition at that slot. Source and destination rows
                                    // therefore never share one device-data entry.
                                    DeviceData destDeviceData = deviceDataList[destConditionCompareArray[index].IDeviceDataIndex];

                                    deviceDataList[deviceDataIndex] = (DeviceData)destDeviceData.Clone();
                                    destConditionCompareArray[index].IDeviceDataIndex = deviceDataIndex;


                                }
                            }
                        }
                    }

                    // The edited condition object is written back into the stored setting; this
                    // matters when the rollback path had replaced it earlier.
                    SetEventConditionData(eventConditionData);

                    // 編集→表示の場合

                    // コピーインスタンスを参照する他のグリッドが存在する場合
                    for (int i = 0; i < copyCompareList.Count; i++) {
                        // RowList holds raw grid rows, so the check uses the top row without
                        // subtracting the fixed rows. Example: copied rows 2 and 3 pasted at top
                        // row 3 give target rows 3 and 4. Row 3 matches, so the buffer's data is
                        // set to null and paste stays disabled until a new copy.
                        int selectRow = i + grdComplexCompare.SelectedTopRow;
                        if (copyData.RowList.Contains(selectRow)) {
                            copyData.CopyData = null;    // コピー事象条件情報を参照しないように
                        }
                    }
                    break;

                case ComplexType.Count:

                    // Count rows carry no device data of their own here. The same placement,
                    // bounds and four-row limit apply, but without slot deletion, reservation or
                    // rollback.
                    List<ConditionData> copyCountList = (List<ConditionData>)copyData.CopyData;
                    // 件数指定条件情報リスト
                    ConditionData[] destConditionCountArray = eventConditionData.ConditionCountDataArray;

                    for (int i = 0; i < copyCountList.Count; i++) {

                        // 貼り付け行(貼り付け先行)
                        int index = i + (grdComplexCount.SelectedTopRow - grdComplexCount.Rows.Fixed/*貼り付け先表示開始行インデックス*/);

                        // 高速整数の場合は高速整数行(4行目まで)のみ
                        // each行確認
                        if (!DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex) || index < 4/*高速整数行*/) {
                            if (index < destConditionCountArray.Length) {
                                // 条件情報
                                if (copyCountList[i] == null) {
                                    // 貼り付け行 がBlankだった場合は貼り付け先表示コードもBlank
                                    destConditionCountArray[index] = null;
                                } else {
                                    destConditionCountArray[index] = (ConditionData)copyCountList[i].Clone();
                                }

                            }
                        }
                    }

                    // The condition is saved back before the overlap check, as in the Compare
                    // case.
                    SetEventConditionData(eventConditionData);

                    // 編集→表示の場合
                    // コピーインスタンスを参照する他のグリッドが存在する場合
                    for (int i = 0; i < copyCountList.Count; i++) {
                        // This overlap check works the same way as in the Compare case and sets
                        // the buffer's data to null on a match.
                        int selectRow = i + grdComplexCount.SelectedTopRow;
                        if (copyData.RowList.Contains(selectRow)) {
                            copyData.CopyData = null;    // コピー事象条件情報を参照しないように
                        }
                    }
                    break;

                case ComplexType.Order:

                    // Order rows are pasted like Count rows: each non-null row is cloned into
                    // place, and a null row clears the target.
                    List<ConditionOrderData> copyOrderList = (List<ConditionOrderData>)copyData.CopyData;
                    // 順序条件情報リスト
                    ConditionOrderData[] destConditionOrderArray = eventConditionData.ConditionOrderDataArray;

                    for (int i = 0; i < copyOrderList.Count; i++) {

                        // 貼り付け行(貼り付け先行)
                        int index = i + (grdComplexOrder.SelectedTopRow - grdComplexOrder.Rows.Fixed/*貼り付け先表示開始行インデックス*/);

                        // 高速整数の場合は高速整数行(4行目まで)のみ
                        // each行確認
                        if (!DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex) || index < 4/*高速整数行*/) {
                            if (index < destConditionOrderArray.Length) {
                                // 条件情報
                                if (copyOrderList[i] == null) {
                                    // 貼り付け行 がBlankだった場合は貼り付け先表示コードもBlank
                                    destConditionOrderArray[index] = null;
                                } else {
                                    destConditionOrderArray[index] = (ConditionOrderData)copyOrderList[i].Clone();
                                }

                            }
                        }
                    }

                    // The condition is saved back first; then any overlap with the copied rows
                    // empties the buffer.
                    SetEventConditionData(eventConditionData);

                    // 編集→表示の場合

                    // コピーインスタンスを参照する他のグリッドが存在する場合
                    for (int i = 0; i < copyOrderList.Count; i++) {
                        int selectRow = i + grdComplexOrder.SelectedTopRow;
                        if (copyData.RowList.Contains(selectRow)) {
                            copyData.CopyData = null;    // コピー事象条件情報を参照しないように
                        }
                    }
                    break;
            }
            // The grid is redrawn and the change flag is set, so the buttons that depend on
            // unsaved changes are refreshed.
            this.RedrawGrid(); 

            this.isChanged = true;
            this.RedrawButtons(); // 変更の有無が変わるのでボタン更新

        }

        /// <summary>
        /// 具体的な事象情報を格納する
        /// </summary>
        /// <param name="eventConditionData"></param>
        private void SetEventConditionData(EventConditionData eventConditionData) {

            // Only the Event setting type is written. For any other type the call stores nothing,
            // and the pasted or rolled-back condition stays only in the local object.
            DataManager instance = DataManager.GetInstance();

            switch (this._settingType) {
                case SettingType.Event:
                    // The whole element is replaced, so the rollback clone passed in here becomes
                    // the stored condition.
                    instance.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex] = eventConditionData;
                    break;
            }
        }

        /// <summary>
        /// 複数タイプ情報を取得する
        /// </summary>
        /// <returns>複数タイプ情報</returns>
        private ComplexType GetComplexType() {

            // The result defaults to Compare and later checks win. A set Count radio gives Count
            // unless Order is also set, since Order is tested last. The And and Or checks both
            // leave Compare.
            ComplexType complexType = ComplexType.Compare;

            if (rdoComplexTypeCompare.BoolValue && rdoCombinationTypeOr.BoolValue) {
                complexType = ComplexType.Compare;
            }
            if (rdoComplexTypeCompare.BoolValue && rdoCombinationTypeAnd.BoolValue) {
                complexType = ComplexType.Compare;
            }
            if (rdoComplexTypeCount.BoolValue) {
                complexType = ComplexType.Count;
            }
            if (rdoComplexTypeOrder.BoolValue) {
                complexType = ComplexType.Order;
            }

            return complexType;
        }

        /// <summary>
        /// The designer component container is disposed only on an explicit dispose, before the
        /// base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
