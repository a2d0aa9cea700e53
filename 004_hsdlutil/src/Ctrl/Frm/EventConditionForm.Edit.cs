/*
 * Edit-side logic of the event condition dialog. It keeps the Edit, Delete, Up and Down buttons in
 * step with the selection in whichever condition grid is active (compare, count or order), and
 * applies those actions to the matching array of the condition being edited. Each action finds its
 * target through GetEventConditionData and GetComplexType and turns grid rows into array indices
 * by subtracting the grid's fixed rows. It then changes the array, sets isChanged, redraws the
 * grid and clears the application's copy information. The action handlers rely on RedrawButtons
 * having enabled a button only when every index it will touch is in range, so RedrawButtons must
 * run after every selection change and every reorder. Other handlers open the access CPU and
 * output type sub-dialogs and write their results back to the combo list, outputTypeData and the
 * output type text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// イベント条件設定フォーム（編集）
    /// </summary>
    public partial class EventConditionForm : DialogForm
    {
        // ---------------------------------------------------------------------
        // メソッド（内部）
        // ---------------------------------------------------------------------
        #region 内部メソッド

        /// <summary>
        /// 再描画処理（ボタン機能）
        /// </summary>
        private void RedrawButtons()
        {
            DataManager dataMgr = DataManager.GetInstance();

            // Both lookups are repeated here rather than cached, so the buttons always reflect the
            // current condition and the selected complex type; GetEventConditionData never returns
            // null.
            EventConditionData eventConditionData = GetEventConditionData();
            ComplexType complexType = GetComplexType();

            // 接続先CPU
            if (rdoEventTypeSimple.Checked)
            {
                // 変数あり
                if (labelRelationType != LabelRelationType.None)
                {
                    // With a label relation in place, Import and Release are both available, the
                    // access CPU button is forced off and the label icon is shown; only the data
                    // type combo goes through RedrawControls in this branch.
                    btnImport.Enabled = true;
                    btnRelease.Enabled = true;

                    btnAccessCpu.Enabled = false;
                    RedrawControls(cmbDataType);

                    picLabel.Visible = true;
                }
                // 変数なし
                else
                {
                    // Without a label relation there is nothing to release, so only Import stays
                    // on, the access CPU combo goes through RedrawControls together with the data
                    // type combo, and the label icon is hidden.
                    btnImport.Enabled = true;
                    btnRelease.Enabled = false;

                    RedrawControls(cmbAccessCpu);
                    RedrawControls(cmbDataType);

                    picLabel.Visible = false;
                }
            }

            // リスト
            switch (complexType)
            {
                // The compare list is bounded by four entries whenever the setting uses high-speed
                // device data, and by the array length otherwise.
                case ComplexType.Compare:
                    {
                        // リスト
                        EventConditionCompareData[] dataArray =
                            eventConditionData.ConditionCompareDataArray;
                        // Grid row numbers include the fixed header rows, so subtracting
                        // Rows.Fixed gives the array index: with one fixed row, a selected top row
                        // of 3 maps to element 2.
                        int top = grdComplexCompare.SelectedTopRow -
                            grdComplexCompare.Rows.Fixed;
                        List<int> rows = grdComplexCompare.SelectedRows;

                        // ボタン
                        if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                        {
                            // In high-speed mode only indices 0 to 3 can be edited, whatever the
                            // array length; otherwise any index inside the array qualifies,
                            // including an empty slot, which btnEdit_Click treats as an add.
                            btnEdit.Enabled = (rows.Count == 1) &&
                                (top >= 0 && top < 4);
                        }
                        else
                        {
                            btnEdit.Enabled = (rows.Count == 1) &&
                                (top >= 0 && top < dataArray.Length);
                        }

                        // Delete, Up and Down start enabled for any non-empty selection, and the
                        // loop switches each one off as soon as a single selected row falls
                        // outside its allowed range, so one out-of-range row disables the button
                        // for the whole selection.
                        btnDelete.Enabled = (rows.Count > 0);
                        btnUp.Enabled = (rows.Count > 0);
                        btnDown.Enabled = (rows.Count > 0);

                        // 選択行ループ
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // Each selected row is converted and checked on its own, so a
                            // selection with gaps is handled the same way as a contiguous block.
                            int index = rows[i] - grdComplexCompare.Rows.Fixed;

                            if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                            {
                                // High-speed limits: Delete needs index 0 to 3, Up needs 1 to 3
                                // because the first row has nowhere to go, and Down needs 0 to 2.
                                // With index 3 selected, for example, Up stays on and Down goes
                                // off, so btnDown_Click never swaps past the fourth entry.
                                if (index < 0 || index >= 4)
                                {
                                    btnDelete.Enabled = false;
                                }

                                if (index < 1 || index >= 4)
                                {
                                    btnUp.Enabled = false;
                                }

                                if (index < 0 || index >= 3)
                                {
                                    btnDown.Enabled = false;
                                }
                            }
                            else
                            {
                                // Outside high-speed mode the same rules use the array length.
                                // With 8 entries, Up is allowed for indices 1 to 7 and Down for 0
                                // to 6, which keeps the index - 1 and index + 1 swaps in
                                // btnUp_Click and btnDown_Click inside the array.
                                if (index < 0 || index >= dataArray.Length)
                                {
                                    btnDelete.Enabled = false;
                                }

                                if (index < 1 || index >= dataArray.Length)
                                {
                                    btnUp.Enabled = false;
                                }

                                if (index < 0 || index >= dataArray.Length - 1)
                                {
                                    btnDown.Enabled = false;
                                }
                            }
                        }
                    }
                    break;

                case ComplexType.Count:
                    {
                        // リスト
                        ConditionData[] dataArray =
                            eventConditionData.ConditionCountDataArray;
                        int top = grdComplexCount.SelectedTopRow -
                            grdComplexCount.Rows.Fixed;
                        List<int> rows = grdComplexCount.SelectedRows;

                        // ボタン
                        if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                        {
                            // In this list the four-entry limit applies only to Edit; the per-row
                            // checks below use the array length in both modes.
                            btnEdit.Enabled = (rows.Count == 1) &&
                                (top >= 0 && top < 4);
                        }
                        else
                        {
                            btnEdit.Enabled = (rows.Count == 1) &&
                                (top >= 0 && top < dataArray.Length);
                        }

                        btnDelete.Enabled = (rows.Count > 0);
                        btnUp.Enabled = (rows.Count > 0);
                        btnDown.Enabled = (rows.Count > 0);

                        // 選択行ループ
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // Same index conversion and range rules as the compare list, with the
                            // array length as the only bound.
                            int index = rows[i] - grdComplexCount.Rows.Fixed;

                            if (index < 0 || index >= dataArray.Length)
                            {
                                btnDelete.Enabled = false;
                            }

                            if (index < 1 || index >= dataArray.Length)
                            {
                                btnUp.Enabled = false;
                            }

                            if (index < 0 || index >= dataArray.Length - 1)
                            {
                                btnDown.Enabled = false;
                            }
                        }
                    }
                    break;

                case ComplexType.Order:
                    {
                        // リスト
                        ConditionOrderData[] dataArray =
                            eventConditionData.ConditionOrderDataArray;
                        int top = grdComplexOrder.SelectedTopRow -
                            grdComplexOrder.Rows.Fixed;
                        List<int> rows = grdComplexOrder.SelectedRows;

                        // ボタン
                        if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                        {
                            // The order list follows the compare list exactly, including the
                            // four-entry limit in high-speed mode for Edit, Delete, Up and Down.
                            btnEdit.Enabled = (rows.Count == 1) &&
                                (top >= 0 && top < 4);
                        }
                        else
                        {
                            btnEdit.Enabled = (rows.Count == 1) &&
                                (top >= 0 && top < dataArray.Length);
                        }
                        
                        btnDelete.Enabled = (rows.Count > 0);
                        btnUp.Enabled = (rows.Count > 0);
                        btnDown.Enabled = (rows.Count > 0);

                        // 選択行ループ
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int index = rows[i] - grdComplexOrder.Rows.Fixed;

                            if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                            {
                                if (index < 0 || index >= 4)
                                {
                                    btnDelete.Enabled = false;
                                }

                                if (index < 1 || index >= 4)
                                {
                                    btnUp.Enabled = false;
                                }

                                if (index < 0 || index >= 3)
                                {
                                    btnDown.Enabled = false;
                                }
                            }
                            else
                            {
                                if (index < 0 || index >= dataArray.Length)
                                {
                                    btnDelete.Enabled = false;
                                }

                                if (index < 1 || index >= dataArray.Length)
                                {
                                    btnUp.Enabled = false;
                                }

                                if (index < 0 || index >= dataArray.Length - 1)
                                {
                                    btnDown.Enabled = false;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 再描画処理（コンボボックスリスト）
        /// </summary>
        private void RedrawComboList()
        {
            // Rebuilds the access CPU combo entries from the system setting data each time it is
            // called, so a slot created through the access CPU dialog appears at once.
            DataManager dataMgr = DataManager.GetInstance();

            // ボックス
            SortedList<int, string> dataMap = new SortedList<int, string>();

            // データマップ
            dataMap.Add(int.MinValue, "");
            // The keys set the display order: int.MinValue for the blank entry and int.MinValue +
            // 1 for the add entry sort ahead of every real slot, whose key is its array index.
            dataMap.Add(int.MinValue + 1, Resources.ComboBoxItemAddText);
            AccessCpuData[] dataArray = DataManager.GetInstance().
                SettingData.SystemSettingData.AccessCpuDataArray;
            for (int i = 0; i < dataArray.Length; i++)
            {
                // Empty slots are skipped, so the keys can have gaps. The label number is
                // one-based, so slot 2 is shown with the number 3 in the AccessCpuTitleFormat
                // text.
                if (dataArray[i] != null)
                {
                    dataMap.Add(i, String.Format(
                        Resources.AccessCpuTitleFormat,
                        i + 1, dataArray[i].StrAccessCpuName));
                }
            }
            this.cmbAccessCpu.DataMap = dataMap;
        }

        #endregion

        // ---------------------------------------------------------------------
        // イベントハンドラ
        // ---------------------------------------------------------------------
        #region イベントハンドラ
       
        /// <summary>
        /// イベントハンドラ：グリッドSelChange（共通）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridSelChange(object sender, EventArgs e)
        {
            // 再描画
            this.RedrawButtons();
            // Unlike grdComplexCondition_SelChange, this shared handler also redraws the
            // application toolbar after the buttons.
            AppManager.GetInstance().RedrawToolBar();
        }

        /// <summary>
        /// イベントハンドラ：クリック（接続先CPU）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccessCpu_Click(object sender, EventArgs e)
        {
            // フォーム
            using (AccessCpuForm form = new AccessCpuForm())
            {
                // The current combo value is the slot to edit unless it is int.MaxValue. In that
                // case a new slot is needed, and CheckAddAccessCpuSettingCount either supplies its
                // index through the out parameter or reports an error, which is shown before
                // returning without opening the dialog.
                int index = this.cmbAccessCpu.IntValue;

                // 設定個数チェック
                if (this.cmbAccessCpu.IntValue == int.MaxValue)
                {
                    AppCheckResult result =
                        DataManager.CheckAddAccessCpuSettingCount(out index);
                    if (result.IsError)
                    {
                        result.ShowMessageBox(
                            CLASS_CODE,
                            0);
                        return;
                    }
                }

                // フォーム設定
                form.AccessCpuIndex = index;

                // フォーム表示
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // 再描画
                    this.RedrawComboList();
                    // The list is rebuilt before the value is set, so a newly created slot already
                    // has a key in DataMap when it is selected; on cancel neither the list nor
                    // isChanged changes.
                    this.cmbAccessCpu.IntValue = index;
                    this.isChanged = true;
                }
            }
        }

        /// <summary>
        /// イベントハンドラ：クリック（出力仕様）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutputType_Click(object sender, EventArgs e)
        {
            // The combo's integer value is narrowed to sbyte before the cast to DataType.
            DataType type = (DataType) (sbyte) this.cmbDataType.IntValue;

            // CtrlUtil.GetOutputFormType picks the sub-dialog; any other form type matches no case
            // and nothing is opened.
            switch (CtrlUtil.GetOutputFormType(type))
            {
                // ビット
                case OutputFormType.Bit:
                    {
                        // フォーム
                        using (OutputTypeBitForm form =
                            new OutputTypeBitForm())
                        {
                            // フォーム設定
                            form.OutputTypeData = this.outputTypeData;

                            // フォーム表示
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // 再描画
                                this.isChanged = true;
                                // The dialog's result replaces outputTypeData, and the summary
                                // text is regenerated from it together with the current setting's
                                // file type data, so the two stay in step.
                                this.outputTypeData = form.OutputTypeData;

                                FileTypeData fileTypeData =
                                    DataManager.GetFileTypeData(
                                    _settingType, _settingIndex);

                                this.txtOutputType.Text =
                                    DataManager.GetOutputTypeData(
                                    type, this.outputTypeData, fileTypeData);
                            }
                        }
                    }
                    break;

                // 数値
                case OutputFormType.Number:
                    {
                        // フォーム
                        using (OutputTypeNumberForm form =
                            new OutputTypeNumberForm())
                        {
                            // フォーム設定
                            form.SettingType = _settingType;
                            form.SettingIndex = _settingIndex;
                            form.DataType = (DataType) (sbyte) this.cmbDataType.IntValue;
                            // The number dialog is told that scale transform is in effect only
                            // when that control is enabled and holds a non-empty expression.
                            form.IsScaleTransform =
                                (this.ctrlScaleTransform.ControlEnabled &&
                                !String.IsNullOrEmpty(
                                 this.ctrlScaleTransform.StrScaleTransform));
                            form.OutputTypeData = this.outputTypeData;

                            // フォーム表示
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // 再描画
                                this.isChanged = true;
                                // Same write-back as the bit case: the stored data first, then the
                                // regenerated text.
                                this.outputTypeData = form.OutputTypeData;

                                FileTypeData fileTypeData =
                                    DataManager.GetFileTypeData(
                                    _settingType, _settingIndex);

                                this.txtOutputType.Text =
                                    DataManager.GetOutputTypeData(
                                    type, this.outputTypeData, fileTypeData);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// イベントハンドラ：SelChange（条件グリッド）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdComplexCondition_SelChange(object sender, EventArgs e)
        {
            // 再描画
            this.RedrawButtons();
        }

        /// <summary>
        /// イベントハンドラ：クリック（編集）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Pending copy information is discarded before any edit and the toolbar redrawn so
            // that it reflects this, even if the dialog is later cancelled.
            DataManager dataMgr = DataManager.GetInstance();

            // コピー情報破棄
            AppManager.GetInstance().CopyDataInfo = null;

            // 再描画
            AppManager.GetInstance().RedrawToolBar();

            // 編集対象データ取得
            EventConditionData eventConditionData = GetEventConditionData();
            ComplexType complexType = GetComplexType();

            // 複合条件
            switch (complexType)
            {
                // 比較
                case ComplexType.Compare:
                    {
                        // 編集対象データ取得
                        int index = grdComplexCompare.SelectedTopRow -
                            grdComplexCompare.Rows.Fixed;
                        // The index comes from the top selected row. RedrawButtons enables Edit
                        // only for a single selected row whose index passes its range check, so
                        // this array access relies on that check.
                        EventConditionCompareData data =
                            eventConditionData.ConditionCompareDataArray[index];

                        // 追加の場合のみ
                        if (data == null)
                        {
                            // 設定個数チェック（デバイスデータ）
                            int count;
                            // A null slot means the dialog will add a new compare condition, which
                            // needs a new device data entry. The device data count is therefore
                            // checked first, and the dialog is not opened when the check fails;
                            // editing an existing entry skips this check.
                            AppCheckResult result =
                                DataManager.CheckAddDeviceDataCount(_settingType,
                                 _settingIndex, out count);
                            if (result.IsError)
                            {
                                result.ShowMessageBox(
                                    CLASS_CODE,
                                    0);
                                return;
                            }
                        }
                 
                        // フォーム
                        using (EventConditionCompareForm form =
                            new EventConditionCompareForm())
                        {
                            // フォーム設定
                            form.SettingType = _settingType;
                            form.SettingIndex = _settingIndex;
                            form.EventConditionIndex = _eventConditionIndex;
                            // On OK the form is marked changed and the grid is rebuilt from the
                            // data; on cancel nothing here changes.
                            form.ConditionIndex = grdComplexCompare.SelectedTopRow -
                                grdComplexCompare.Rows.Fixed;

                            // フォーム表示
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // 再描画
                                this.isChanged = true;
                                this.RedrawGrid();
                            }
                        }
                    }
                    break;

                // 個数
                case ComplexType.Count:
                    {
                        // フォーム
                        using (ConditionCountOrderForm form =
                            new ConditionCountOrderForm())
                        {
                            // フォーム設定
                            form.SettingType = _settingType;
                            form.SettingIndex = _settingIndex;
                            form.EventConditionIndex = _eventConditionIndex;
                            // Count and order conditions share ConditionCountOrderForm, which
                            // tells them apart by ComplexType, and neither runs a device data
                            // count check before adding.
                            form.ComplexType = complexType;
                            form.ConditionIndex = grdComplexCount.SelectedTopRow -
                                grdComplexCount.Rows.Fixed;

                            // フォーム表示
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // 再描画
                                this.isChanged = true;
                                this.RedrawGrid();
                            }
                        }
                    }
                    break;

                // 順序
                case ComplexType.Order:
                    {
                        // フォーム
                        using (ConditionCountOrderForm form =
                            new ConditionCountOrderForm())
                        {
                            // フォーム設定
                            form.SettingType = _settingType;
                            form.SettingIndex = _settingIndex;
                            form.EventConditionIndex = _eventConditionIndex;
                            // Same as the count case, but with the order grid's top selected row
                            // as the condition index.
                            form.ComplexType = complexType;
                            form.ConditionIndex = grdComplexOrder.SelectedTopRow -
                                grdComplexOrder.Rows.Fixed;

                            // フォーム表示
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // 再描画
                                this.isChanged = true;
                                this.RedrawGrid();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// イベントハンドラ：クリック（削除）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DataManager dataMgr = DataManager.GetInstance();

            // 編集対象データ取得
            EventConditionData eventConditionData = GetEventConditionData();
            ComplexType complexType = GetComplexType();

            // 選択削除チェック（デバイスデータ）
            if (complexType == ComplexType.Compare)
            {
                // For compare conditions, the device data indices held by the non-empty selected
                // entries are collected and passed to CheckDeleteDeviceDataIndex before anything
                // changes; an error stops the whole delete after its message is shown.
                List<int> deleteRows = grdComplexCompare.SelectedRows;

                List<int> deleteDevcieDataIndexList = new List<int>();

                for (int i = 0; i < deleteRows.Count; i++)
                {
                    int index = deleteRows[i] - grdComplexCompare.Rows.Fixed;
                    EventConditionCompareData data =
                        eventConditionData.ConditionCompareDataArray[index];

                    if (data != null)
                    {
                        deleteDevcieDataIndexList.Add(
                            data.IDeviceDataIndex);
                    }
                }

                // チェック
                AppCheckResult result =
                    DataManager.CheckDeleteDeviceDataIndex(
                    _settingType, _settingIndex, deleteDevcieDataIndexList);
                if (result.IsError)
                {
                    result.ShowMessageBox(
                        CLASS_CODE,
                        0);
                    return;
                }
            }

            // データが入っていない行を選んでいる場合
            int count = 0;
            // Counts the selected rows that actually hold a condition. When only empty slots are
            // selected, DeleteDataNoneError is shown and the handler returns without asking for
            // confirmation.
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        List<int> rows = grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int index = rows[i] - grdComplexCompare.Rows.Fixed;
                            if (eventConditionData.
                                ConditionCompareDataArray[index] != null)
                            {
                                count++;
                            }
                        }
                    }
                    break;

                case ComplexType.Count:
                    {
                        List<int> rows = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int index = rows[i] - grdComplexCount.Rows.Fixed;
                            if (eventConditionData.
                                ConditionCountDataArray[index] != null)
                            {
                                count++;
                            }
                        }
                    }
                    break;

                case ComplexType.Order:
                    {
                        List<int> rows = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int index = rows[i] - grdComplexOrder.Rows.Fixed;
                            if (eventConditionData.
                                ConditionOrderDataArray[index] != null)
                            {
                                count++;
                            }
                        }
                    }
                    break;
            }

            // 何も選んでいない場合
            if (count == 0)
            {
                CtrlError error = new DeleteDataNoneError(
                    CLASS_CODE, 0);
                error.ShowMessageBox();
                return;
            }

            // 確認
            CtrlError messageBox = new CtrlError(GuiIconIdType.Warning,
                CLASS_CODE, 0,
                Resources.DeleteConfirmMessage);
            // The delete goes ahead only when the warning is answered with OK.
            DialogResult dRet = messageBox.ShowMessageBox();
            if (dRet != DialogResult.OK)
            {
                return;
            }

            // 削除
            switch (complexType)
            {
                case ComplexType.Compare:
                    {
                        List<int> rows = grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // Deleting sets each selected slot to null instead of removing it, so
                            // the array length and the positions of the other entries stay the
                            // same; an already empty slot is simply set to null again.
                            int index = rows[i] -
                                grdComplexCompare.Rows.Fixed;
                            eventConditionData.
                                ConditionCompareDataArray[index] = null;
                        }

                        // デバイスデータ最適化
                        DataManager.OptimizeDeviceData(_settingType, _settingIndex);

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();

                        // 再描画
                        this.isChanged = true;
                        // The grid is rebuilt only after OptimizeDeviceData has run on the cleared
                        // slots and the copy information has been discarded.
                        this.RedrawGrid();
                    }
                    break;

                case ComplexType.Count:
                    {
                        List<int> rows = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int index = rows[i] -
                                grdComplexCount.Rows.Fixed;
                            // Count and order deletes follow the same sequence, OptimizeDeviceData
                            // included, though they skip the device data pre-check.
                            eventConditionData.
                                ConditionCountDataArray[index] = null;
                        }

                        // デバイスデータ最適化
                        DataManager.OptimizeDeviceData(_settingType, _settingIndex);

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();

                        // 再描画
                        this.isChanged = true;
                        this.RedrawGrid();
                    }
                    break;

                case ComplexType.Order:
                    {
                        List<int> rows = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            int index = rows[i] -
                                grdComplexOrder.Rows.Fixed;
                            eventConditionData.
                                ConditionOrderDataArray[index] = null;
                        }

                        // デバイスデータ最適化
                        DataManager.OptimizeDeviceData(_settingType, _settingIndex);

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();

                        // 再描画
                        this.isChanged = true;
                        this.RedrawGrid();
                    }
                    break;
            }
        }

        /// <summary>
        /// イベントハンドラ：クリック（上へ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            DataManager dataMgr = DataManager.GetInstance();

            // 編集対象データ取得
            EventConditionData eventConditionData = GetEventConditionData();
            ComplexType complexType = GetComplexType();

            // 複合条件
            switch (complexType)
            {
                // 比較
                case ComplexType.Compare:
                    {
                        // Each selected element is swapped with the one before it, from the first
                        // selected row to the last. With an ascending selection, a contiguous
                        // block moves up as a unit: indices 2 and 3 swap 2 with 1, then 3 with 2,
                        // and end at 1 and 2. RedrawButtons keeps Up off while any index is below
                        // 1, so index - 1 stays inside the array.
                        List<int> rows = grdComplexCompare.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // 前にスワップ
                            int index = rows[i] - grdComplexCompare.Rows.Fixed;
                            EventConditionCompareData[] dataArray =
                                eventConditionData.ConditionCompareDataArray;
                            AppUtil.Swap(
                                ref dataArray[index], ref dataArray[index - 1]);
                            // The grid row number moves with the data, so the same conditions can
                            // be reselected after the redraw.
                            rows[i] = rows[i] - 1;
                        }

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();
                        // The grid is redrawn before the shifted selection is applied, and
                        // RedrawButtons runs last so the buttons match the new positions; for
                        // example, Up turns off once the block reaches index 0.
                        this.RedrawGrid();
                        this.isChanged = true;
                        grdComplexCompare.SelectedRows = rows;

                        // 再描画
                        this.RedrawButtons();
                    }
                    break;

                // 個数
                case ComplexType.Count:
                    {
                        // Same upward swap on the count array, bounded by its length as checked in
                        // RedrawButtons.
                        List<int> rows = grdComplexCount.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // 前にスワップ
                            int index = rows[i] - grdComplexCount.Rows.Fixed;
                            ConditionData[] dataArray =
                                eventConditionData.ConditionCountDataArray;
                            AppUtil.Swap(
                                ref dataArray[index], ref dataArray[index - 1]);
                            rows[i] = rows[i] - 1;
                        }

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();
                        this.RedrawGrid();
                        this.isChanged = true;
                        grdComplexCount.SelectedRows = rows;

                        // 再描画
                        this.RedrawButtons();
                    }
                    break;

                // 順序
                case ComplexType.Order:
                    {
                        // Same upward swap on the order array.
                        List<int> rows = grdComplexOrder.SelectedRows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            // 前にスワップ
                            int index = rows[i] - grdComplexOrder.Rows.Fixed;
                            ConditionOrderData[] dataArray =
                                eventConditionData.ConditionOrderDataArray;
                            AppUtil.Swap(
                                ref dataArray[index], ref dataArray[index - 1]);
                            rows[i] = rows[i] - 1;
                        }

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();
                        this.RedrawGrid();
                        this.isChanged = true;
                        grdComplexOrder.SelectedRows = rows;

                        // 再描画
                        this.RedrawButtons();
                    }
                    break;
            }
        }

        /// <summary>
        /// イベントハンドラ：クリック（下へ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            DataManager dataMgr = DataManager.GetInstance();

            // 編集対象データ取得
            EventConditionData eventConditionData = GetEventConditionData();
            ComplexType complexType = GetComplexType();

            // 複合条件
            switch (complexType)
            {
                // 比較
                case ComplexType.Compare:
                    {
                        List<int> rows = grdComplexCompare.SelectedRows;
                        // The selection is walked from last to first so that a block moves down
                        // without one element overtaking another: indices 2 and 3 swap 3 with 4,
                        // then 2 with 3, and end at 3 and 4. Down is enabled only when no index is
                        // the last allowed one, which keeps index + 1 inside the array.
                        for (int i = rows.Count - 1; i >= 0; i--)
                        {
                            // 後ろにスワップ
                            int index = rows[i] - grdComplexCompare.Rows.Fixed;
                            EventConditionCompareData[] dataArray =
                                eventConditionData.ConditionCompareDataArray;
                            AppUtil.Swap(
                                ref dataArray[index], ref dataArray[index + 1]);
                            rows[i] = rows[i] + 1;
                        }

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();
                        this.RedrawGrid();
                        this.isChanged = true;
                        // The shifted rows are reselected only after RedrawGrid, and RedrawButtons
                        // then re-evaluates Down for the new positions.
                        grdComplexCompare.SelectedRows = rows;

                        // 再描画
                        this.RedrawButtons();
                    }
                    break;

                // 個数
                case ComplexType.Count:
                    {
                        List<int> rows = grdComplexCount.SelectedRows;
                        // Same reverse walk for count conditions.
                        for (int i = rows.Count - 1; i >= 0; i--)
                        {
                            // 後ろにスワップ
                            int index = rows[i] - grdComplexCount.Rows.Fixed;
                            ConditionData[] dataArray =
                                eventConditionData.ConditionCountDataArray;
                            AppUtil.Swap(
                                ref dataArray[index], ref dataArray[index + 1]);
                            rows[i] = rows[i] + 1;
                        }

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();
                        this.RedrawGrid();
                        this.isChanged = true;
                        grdComplexCount.SelectedRows = rows;

                        // 再描画
                        this.RedrawButtons();
                    }
                    break;

                // 順序
                case ComplexType.Order:
                    {
                        List<int> rows = grdComplexOrder.SelectedRows;
                        // Same reverse walk for order conditions.
                        for (int i = rows.Count - 1; i >= 0; i--)
                        {
                            // 後ろにスワップ
                            int index = rows[i] - grdComplexOrder.Rows.Fixed;
                            ConditionOrderData[] dataArray =
                                eventConditionData.ConditionOrderDataArray;
                            AppUtil.Swap(
                                ref dataArray[index], ref dataArray[index + 1]);
                            rows[i] = rows[i] + 1;
                        }

                        // コピー情報破棄
                        AppManager.GetInstance().CopyDataInfo = null;

                        // 再描画
                        AppManager.GetInstance().RedrawToolBar();
                        this.RedrawGrid();
                        this.isChanged = true;
                        grdComplexOrder.SelectedRows = rows;

                        // 再描画
                        this.RedrawButtons();
                    }
                    break;
            }
        }

        /// <summary>
        /// 編集対象データ取得
        /// </summary>
        /// <returns></returns>
        private EventConditionData GetEventConditionData()
        {
            // Only event settings are resolved, by setting index and then event condition index;
            // for any other setting type the result stays null.
            EventConditionData eventConditionData = null;

            DataManager dataMgr = DataManager.GetInstance();

            switch (_settingType)
            {
                // イベント設定
                case SettingType.Event:
                    {
                        eventConditionData =
                            dataMgr.SettingData.EventSettingDataArray[_settingIndex].
                            EventConditionDataArray[_eventConditionIndex];
                    }
                    break;
            }
            
            // NULL対応
            if (eventConditionData == null)
            {
                // When nothing is stored, a new empty condition is created and passed to
                // SetEventConditionData, so callers always get a non-null object and their changes
                // go to that new instance.
                eventConditionData = new EventConditionData();
                this.SetEventConditionData(eventConditionData);
            }

            return eventConditionData;
        }

        #endregion
    }
}
