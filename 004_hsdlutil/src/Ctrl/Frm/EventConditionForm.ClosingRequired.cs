//============================================================================
//    名称: イベント条件設定ダイアログクラス
// 概要説明: イベント条件設定ダイアログを処理するクラスです
//============================================================================
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// イベント条件設定ダイアログを処理するクラス
    /// </summary>
    public partial class EventConditionForm : DialogForm
    {
        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <remarks>
        /// ダイアログクローズイベントで実行する処理を行います。
        /// </remarks>
        private void EventConditionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //[決定]ボタンクリック
            if (((DialogForm)sender).DialogResult == DialogResult.OK)
            {
                //編集終了
                if (grdComplexOrder.Editor != null)
                {
                    // While a cell editor of the order grid is still open, the close is cancelled
                    // and focus goes back to the grid. The user must press OK again once the edit
                    // has ended.
                    grdComplexOrder.Focus();
                    //ダイアログを開いたまま処理を終了する
                    e.Cancel = true;
                    return;
                }

                //必須入力チェック
                if (!CheckRequired())
                {
                    //ダイアログを開いたまま処理を終了する。
                    e.Cancel = true;
                    // CheckRequired has already shown a message listing the missing items, so here
                    // the dialog is only kept open.
                    return;
                }

                //データ管理クラスのインスタンスを取得
                DataManager dataManager = DataManager.GetInstance();
                //条件データの設定
                EventConditionData eventConditionData = new EventConditionData();

                //衝突エラー前にイベントデバイスを整理
                DataManager.OptimizeDeviceData(this._settingType, this._settingIndex);

                //基本情報
                eventConditionData.StrEventName = txtEventName.StringValue;
                eventConditionData.StrOccurrenceComment = txtOccurComment.StringValue;
                eventConditionData.StrRestorationComment = txtRestoreComment.StringValue;
                eventConditionData.BOutput = chkDeviceData.BoolValue;
                // BComplex, taken from the complex radio button, chooses which branch below fills
                // the new record. The simple branch builds a device entry. The complex branch only
                // copies condition arrays and option radios.
                eventConditionData.BComplex = rdoEventTypeComplex.BoolValue;
                //単一
                if (eventConditionData.BComplex == false)
                {
                    // The simple branch works on the SimpleConditionData of the current condition
                    // data. Its IDeviceDataIndex tells whether a device slot has already been
                    // assigned; -1 means none yet.
                    eventConditionData.SimpleConditionData = GetEventConditionData().SimpleConditionData;
                    // Elements of this array are assigned by index below, so the edited device
                    // ends up at the slot given by deviceDataIndex.
                    DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
                    int deviceDataIndex = GetEventConditionData().SimpleConditionData.IDeviceDataIndex;
                    if (deviceDataIndex == -1)
                    {
                        // CheckAddDeviceDataCount reports whether one more device may be added and
                        // returns a free index through the out parameter. On error its message is
                        // shown and the close is cancelled before anything is written to the
                        // array.
                        AppCheckResult result = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
                        if (result.IsError)
                        {
                            result.ShowMessageBox(777, 0);
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            // A placeholder Event device is put into the new slot. Its only role
                            // here is that the LabelRelationData read from
                            // deviceDataArray[deviceDataIndex] further down finds an object
                            // instead of null.
                            deviceDataArray[deviceDataIndex] = new DeviceData();
                            deviceDataArray[deviceDataIndex].DeviceDataType = DeviceDataType.Event;
                            eventConditionData.SimpleConditionData.IDeviceDataIndex = deviceDataIndex;
                        }
                    }

                    // A fresh DeviceData is filled from the controls, but it replaces the array
                    // entry only after the end-range and high-speed checks below have passed.
                    DeviceData deviceData = new DeviceData();
                    deviceData.DeviceDataType = DeviceDataType.Event;
                    deviceData.StrDataName = txtDeviceName.StringValue;
                    deviceData.StrDeviceStart = txtDeviceStart.StringValue;
                    deviceData.IAccessCpuIndex = cmbAccessCpu.IntValue;
                    deviceData.DataType = (DataType)cmbDataType.IntValue;
                    deviceData.ISize = txtSize.IntValue;
                    deviceData.StrScaleTransform = ctrlScaleTransform.StrScaleTransform;
                    deviceData.OutputTypeData = outputTypeData;
                    // The label relation is carried over from the entry already in the slot,
                    // because the controls of this dialog do not edit it.
                    deviceData.LabelRelationData = deviceDataArray[deviceDataIndex].LabelRelationData;
                    
                    //デバイスの数を確認
                    string strDeviceEnd;
                    // CheckDeviceEnd checks that the range from the start device, with this data
                    // type, size and access CPU, is valid, and returns the end device through
                    // strDeviceEnd. On error the close is cancelled and the array slot keeps its
                    // previous content.
                    AppCheckResult checkResult = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType,
                        deviceData.ISize, deviceData.IAccessCpuIndex, out strDeviceEnd);
                    if (checkResult.IsError)
                    {
                        checkResult.ShowMessageBox(777, 0);
                        e.Cancel = true;
                        return;
                    }

                    //ユニット使用のデバイスチェック
                    if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex))
                    {
                        // When the setting uses high-speed device data, the access CPU combo must
                        // hold 0. Otherwise a fixed error message is shown and the close is
                        // cancelled.
                        if (cmbAccessCpu.IntValue != 0)
                        {
                            AppError error = new Ctrl.Common.CtrlError(GuiIconIdType.Error, 777,
                                0, Properties.Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage);
                            error.ShowMessageBox();
                            e.Cancel = true;
                            return;
                        }
                        
                        // The start device must also pass the high-speed device check; this check
                        // runs only after the access CPU test has passed.
                        checkResult = DataManager.CheckDeviceHighSpeed(deviceData.StrDeviceStart);
                        if (checkResult.IsError)
                        {
                            checkResult.ShowMessageBox(777, 0);
                            e.Cancel = true;
                            return;
                        }
                    }

                    // The built device is stored only here, after every check has passed. The
                    // index is written back too, so a slot obtained above through the out
                    // parameter is recorded in the condition.
                    deviceDataArray[deviceDataIndex] = deviceData;
                    eventConditionData.SimpleConditionData.IDeviceDataIndex = deviceDataIndex;

                    // Each of the seven compare radios is tested on its own. If several read true,
                    // the last one tested wins. If none does, CompareConditionType keeps the value
                    // it already had in the reused SimpleConditionData.
                    if (rdoCompareConditionTypeEqual.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.Equal;
                    }
                    if (rdoCompareConditionTypeNotEqual.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.NotEqual;
                    }
                    if (rdoCompareConditionTypeGreaterThanOrEqual.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.GreaterThanOrEqual;
                    }
                    if (rdoCompareConditionTypeGreaterThan.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.GreaterThan;
                    }
                    if (rdoCompareConditionTypeLessThanOrEqual.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.LessThanOrEqual;
                    }
                    if (rdoCompareConditionTypeLessThan.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.LessThan;
                    }
                    if (rdoCompareConditionTypeValueChanged.BoolValue == true)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.ValueChanged;
                    }
                    eventConditionData.SimpleConditionData.StrObservedValue = txtObservedValue.StringValue;
                    eventConditionData.SimpleConditionData.BitObservedValueType = (BitValueType)(int)cmbObservedBitValueType.IntValue;
                    eventConditionData.SimpleConditionData.BRestore = chkRestore.BoolValue;
                    // The restored value is copied even when the restore check box is off;
                    // CheckRequired only demands it while its text box is visible and enabled.
                    eventConditionData.SimpleConditionData.StrRestoredValue = txtRestoredValue.StringValue;
                }
                //複合
                else
                {
                    // All three condition arrays are taken over from the current data, whichever
                    // complex type is selected. Rows entered for the types not selected are
                    // therefore kept as well.
                    eventConditionData.ConditionCompareDataArray = GetEventConditionData().ConditionCompareDataArray;
                    eventConditionData.ConditionCountDataArray = GetEventConditionData().ConditionCountDataArray;
                    eventConditionData.ConditionOrderDataArray = GetEventConditionData().ConditionOrderDataArray;

                    // The complex type is chosen by the same pattern as the compare type: each
                    // radio is tested separately and a later true one overrides an earlier one.
                    if (rdoComplexTypeCompare.BoolValue == true)
                    {
                        eventConditionData.ComplexType = ComplexType.Compare;
                    }
                    if (rdoComplexTypeCount.BoolValue == true)
                    {
                        eventConditionData.ComplexType = ComplexType.Count;
                    }
                    if (rdoComplexTypeOrder.BoolValue == true)
                    {
                        eventConditionData.ComplexType = ComplexType.Order;
                    }

                    // The combination type (And or Or) follows the same radio pattern and is
                    // stored whatever complex type is selected.
                    if (rdoCombinationTypeAnd.BoolValue == true)
                    {
                        eventConditionData.CombinationType = CombinationType.And;
                    }
                    if (rdoCombinationTypeOr.BoolValue == true)
                    {
                        eventConditionData.CombinationType = CombinationType.Or;
                    }

                    // The count type follows the same radio pattern. If neither radio is checked,
                    // CountType keeps the value a new EventConditionData starts with.
                    if (rdoCountTypeEndCondition.BoolValue == true)
                    {
                        eventConditionData.CountType = CountType.EndCondition;
                    }
                    if (rdoCountTypeCountOver.BoolValue == true)
                    {
                        eventConditionData.CountType = CountType.CountOver;
                    }

                    // The combo value is cast straight to CompareConditionType. CheckRequired
                    // rejects 0 as no selection while the combo is visible and enabled.
                    eventConditionData.CountConditionType = (CompareConditionType)cmbCountConditionType.IntValue;
                    eventConditionData.ICount = txtCount.IntValue;
                    // The order type follows the same radio pattern.
                    if (rdoOrderTypeDifferentOrder.BoolValue == true)
                    {
                        eventConditionData.OrderType = OrderType.DifferentOrder;
                    }
                    if (rdoOrderTypeComplete.BoolValue == true)
                    {
                        eventConditionData.OrderType = OrderType.Complete;
                    }
                    eventConditionData.BTimeout = chkTimeout.BoolValue;

                }
                // The record is stored before CheckConsistency, because that method reads the
                // condition back through GetEventConditionData. Reversing the two calls would
                // check the old data.
                SetEventConditionData(eventConditionData);

                // When this check fails, the stored record and the device written above stay in
                // place and the dialog remains open. A later cancel reaches the Rollback at the
                // end of this handler.
                if (!CheckConsistency())
                {
                    //ダイアログを開いたまま処理を終了する。
                    e.Cancel = true;
                    return;
                }

                //衝突エラー後にイベント条件・デバイスを整理
                DataManager.OptimizeEventConditionData(this._settingType, this._settingIndex, this._eventConditionIndex);
                // Device data is tidied again after the event condition has been tidied for
                // _eventConditionIndex. The same device call also ran before the record was built.
                DataManager.OptimizeDeviceData(this._settingType, this._settingIndex);

                try
                {
                    // Commit ends a successful OK. When it throws an AppException, the message is
                    // shown and the dialog stays open, with the changes still uncommitted in the
                    // DataManager.
                    dataManager.Commit();
                }
                catch (AppException ae)
                {
                    ae.ShowMessageBox(777, 0);
                    //ダイアログを開いたまま処理を終了する。
                    e.Cancel = true;
                    return;
                }
                // This return keeps a committed OK from reaching the Rollback at the end of the
                // handler.
                return;
            }
            else if (isChanged == true)
            {
                // For any close other than OK, after DataChanged has set isChanged, the user is
                // asked to confirm the discard. Any answer but OK keeps the dialog open. Without
                // changes, the handler goes straight to Rollback.
                AppError ae = new CtrlError(GuiIconIdType.Warning, 777, 0, Properties.Resources.DialogCancelConfirmMessage);
                DialogResult result = ae.ShowMessageBox();
                if (result != DialogResult.OK)
                {
                    //ダイアログを開いたまま処理を終了する。
                    e.Cancel = true;
                    return;
                }
            }

            // The DataManager is fetched again because the earlier variable exists only inside the
            // OK block. Rollback runs for an unchanged cancel and for a confirmed discard.
            DataManager dataManager2 = DataManager.GetInstance();
            //キャンセル処理を行う
            dataManager2.Rollback();
        }

        /// <summary>
        /// 必須入力チェック
        /// </summary>
        private bool CheckRequired()
        {
            // Errors are collected into this list rather than returned one by one, so a single
            // message box reports every missing item at once.
            List<AppError> appErrorList = new List<AppError>();

            // Only enabled controls are checked, so a disabled empty field is never reported as
            // missing.
            if (txtEventName.Enabled == true && string.IsNullOrEmpty(txtEventName.Text))
            {
                appErrorList.Add(new DataRequiredError(777, 0, txtEventName.ItemName));
            }
            if (txtOccurComment.Enabled == true && string.IsNullOrEmpty(txtOccurComment.Text))
            {
                appErrorList.Add(new DataRequiredError(777, 0, txtOccurComment.ItemName));
            }
            if (txtRestoreComment.Enabled == true && string.IsNullOrEmpty(txtRestoreComment.Text))
            {
                appErrorList.Add(new DataRequiredError(777, 0, txtRestoreComment.ItemName));
            }
            // The device and observed-value fields are required only for a simple event; for a
            // complex event the grids are checked further down.
            if (rdoEventTypeComplex.Checked == false)
            {
                // The device name is also skipped while it is read-only, even if it is enabled and
                // empty.
                if (txtDeviceName.Enabled == true && txtDeviceName.ReadOnly == false && string.IsNullOrEmpty(txtDeviceName.Text))
                {
                    appErrorList.Add(new DataRequiredError(777, 0, txtDeviceName.ItemName));
                }
                if (txtDeviceStart.Enabled == true && string.IsNullOrEmpty(txtDeviceStart.Text))
                {
                    appErrorList.Add(new DataRequiredError(777, 0, txtDeviceStart.ItemName));
                }
                // For the access CPU, both -1 and int.MaxValue count as no selection. The other
                // combos in this method use 0 for that.
                if (cmbAccessCpu.Enabled == true && /*未選択時の値*/(cmbAccessCpu.IntValue == -1 || cmbAccessCpu.IntValue == int.MaxValue)/*未選択時の値*/)
                {
                    appErrorList.Add(new DataRequiredComboBoxError(777, 0, cmbAccessCpu.ItemName));
                }
                if (cmbDataType.Enabled == true && /*未選択時の値*/((DataType)cmbDataType.IntValue == 0))
                {
                    appErrorList.Add(new DataRequiredComboBoxError(777, 0, cmbDataType.ItemName));
                }
                if (txtSize.Enabled == true && string.IsNullOrEmpty(txtSize.Text))
                {
                    appErrorList.Add(new DataRequiredError(777, 0, txtSize.ItemName));
                }
                // Here the control must also be visible, so a field hidden by the current layout
                // is never reported even when it is enabled.
                if (txtObservedValue.Visible == true && txtObservedValue.Enabled == true && string.IsNullOrEmpty(txtObservedValue.Text))
                {
                    appErrorList.Add(new DataRequiredError(777, 0, txtObservedValue.ItemName));
                }
                if (cmbObservedBitValueType.Visible == true && cmbObservedBitValueType.Enabled == true && /*未選択時の値*/((BitValueType)cmbObservedBitValueType.IntValue == 0))
                {
                    appErrorList.Add(new DataRequiredComboBoxError(777, 0, cmbObservedBitValueType.ItemName));
                }
                if (txtRestoredValue.Visible == true && txtRestoredValue.Enabled == true && string.IsNullOrEmpty(txtRestoredValue.Text))
                {
                    appErrorList.Add(new DataRequiredError(777, 0, txtRestoredValue.ItemName));
                }
            }

            // The count condition and the count are checked outside the simple/complex branch, so
            // only their visibility and enabled state decide whether they are required.
            if (cmbCountConditionType.Visible == true && cmbCountConditionType.Enabled == true && /*未選択時の値*/((CompareConditionType)cmbCountConditionType.IntValue == 0))
            {
                appErrorList.Add(new DataRequiredComboBoxError(777, 0, cmbCountConditionType.ItemName));
            }
            if (txtCount.Visible == true && txtCount.Enabled == true && string.IsNullOrEmpty(txtCount.Text))
            {
                appErrorList.Add(new DataRequiredError(777, 0, txtCount.ItemName));
            }

            //複合
            if (rdoEventTypeComplex.Checked == true)
            {
                // commaCountId counts the non-null rows of the compare array. Example: only
                // element 2 set gives 1, which passes; no row set gives 0 and one error for the
                // whole grid.
                int commaCountId = 0;

                DataManager dataManager = DataManager.GetInstance();
                EventConditionData eventConditionData = GetEventConditionData();

                // Only the array that belongs to the complex type returned by GetComplexType is
                // validated; the other two arrays are ignored here.
                switch (GetComplexType())
                {
                    case ComplexType.Compare:
                        //比較条件
                        //最初の行
                        for (int rowIndex = 0; rowIndex < eventConditionData.ConditionCompareDataArray.Length; rowIndex++)
                        {
                            if (eventConditionData.ConditionCompareDataArray[rowIndex] != null)
                            {
                                commaCountId++;
                            }
                        }
                        if (commaCountId == 0)
                        {
                            appErrorList.Add(new DataRequiredError(777, 0, grdComplexCompare.ItemName));
                        }
                        break;
                    case ComplexType.Count:
                        //回数条件
                        ConditionData[] countDataArray = eventConditionData.ConditionCountDataArray;
                        // For a count condition, elements 0, 1 and 2 are each required. Each
                        // missing one is reported separately under the grid name plus its own
                        // label, such as "name[label]". The array must therefore hold at least
                        // three elements.
                        if (countDataArray[0] == null)
                        {
                            string name = string.Format("{0}[{1}]", grdComplexCount.ItemName, Properties.Resources.ComplexCountGridStartText);
                            appErrorList.Add(new DataRequiredError(777, 0, name));
                        }
                        if (countDataArray[1] == null)
                        {
                            string name = string.Format("{0}[{1}]", grdComplexCount.ItemName, Properties.Resources.ComplexCountGridEndText);
                            appErrorList.Add(new DataRequiredError(777, 0, name));
                        }
                        if (countDataArray[2] == null)
                        {
                            string name = string.Format("{0}[{1}]", grdComplexCount.ItemName, Properties.Resources.ComplexCountGridCountText);
                            appErrorList.Add(new DataRequiredError(777, 0, name));
                        }
                        break;
                    case ComplexType.Order:
                        //順序条件
                        ConditionOrderData[] orderDataArray = eventConditionData.ConditionOrderDataArray;
                        //[開始]
                        if (orderDataArray[0] == null)
                        {
                            // For an order condition, elements 0 and 1 are required and are
                            // reported with their own grid labels.
                            string name = string.Format("{0}[{1}]", grdComplexOrder.ItemName, Properties.Resources.ComplexOrderGridStartText);
                            appErrorList.Add(new DataRequiredError(777, 0, name));
                        }
                        //[一番目]
                        if (orderDataArray[1] == null)
                        {
                            string name = string.Format("{0}[{1}]", grdComplexOrder.ItemName, Properties.Resources.ComplexOrderGridFirstText);
                            appErrorList.Add(new DataRequiredError(777, 0, name));
                        }
                        //[二番目][三番目]
                        //二番目が入力されていない場合、三番目が入力されていてはいけない
                        if (orderDataArray[2] == null && orderDataArray[3] != null)
                        {
                            // Elements 2 and 3 are optional, but 3 may only be set when 2 is.
                            // Example: 0, 1 and 3 set gives this error; 0, 1 and 2 set passes.
                            appErrorList.Add(new Ctrl.Common.CtrlError(GuiIconIdType.Error, 777, 0,
                                Properties.Resources.ConditionOrderDataSecondRequiredErrorMessage));
                        }
                        break;
                }
            }
            //必須項目
            {
                // The collected list is wrapped in one result; when it reports an error, its
                // message is shown and false tells FormClosing to keep the dialog open.
                AppCheckResult checkResult = new AppCheckResult(appErrorList);
                if (checkResult.IsError)
                {
                    checkResult.ShowMessageBox(777, 0);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>
        private bool CheckConsistency()
        {
            // The record is read as it was stored by SetEventConditionData in FormClosing. Only a
            // simple condition is checked here; a complex one always returns true.
            EventConditionData eventConditionData = GetEventConditionData();
            //単一
            if (eventConditionData.BComplex == false)
            {
                EventConditionCompareData eventconditionCompareData = eventConditionData.SimpleConditionData;
                // The single compare condition is checked against the device data of this setting
                // type and index. On error the message is shown and false is returned.
                AppCheckResult result = DataManager.CheckEventConditionCompareData(eventconditionCompareData,
                    this._settingType, this._settingIndex);
                if (result.IsError)
                {
                    result.ShowMessageBox(777, 0);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// データ変更イベント
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            //画面を書き換えている場合はイベントを処理しない
            if (isLoaded == true)
            {
                // When the start device changes, the data type that would result is worked out
                // first. Moving to a word device restores wordDataTypeBk, moving to a bit device
                // forces Bit, and otherwise the combo value is kept.
                if (sender == txtDeviceStart)
                {
                    int deviceDataIndex = GetEventConditionData().SimpleConditionData.IDeviceDataIndex;
                    if (deviceDataIndex != -1)
                    {
                        DeviceType deviceTypeAct = DataManager.GetDeviceType(txtDeviceStart.Text);
                        DataType dataTypeAct = (DataType)cmbDataType.IntValue;

                        //ビット→ワード
                        if (deviceTypeAct == DeviceType.Word && deviceTypeBk != DeviceType.Word)
                        {
                            //bk値をデータ型にセット
                            dataTypeAct = wordDataTypeBk;
                        }
                        //ワード→ビット
                        if (deviceTypeAct == DeviceType.Bit && deviceTypeBk != DeviceType.Bit)
                        {
                            //ビットにセット
                            dataTypeAct = DataType.Bit;
                        }
                        //現在設定されているデータ型がコンボボックスに存在しなければ、先頭（=ビット）を選択
                        SortedList<int, string> dataTypeDisplayArray = DataManager.GetDataTypeMap(txtDeviceStart.Text);
                        // If that type is not a key of the map for the new device and the map has
                        // more than one key, the key at position 1 is used. Example: keys {0, 1,
                        // 2} with type 5 give 1.
                        if (dataTypeDisplayArray.ContainsKey((int)dataTypeAct) == false && dataTypeDisplayArray.Keys.Count > 1)
                        {
                            dataTypeAct = (DataType)dataTypeDisplayArray.Keys[1];
                        }

                        //デバイス倍長割付しない
                        DataManagerCheckResult checkResult = DataManager.CheckChangeDeviceDataType(this._settingType, this._settingIndex, deviceDataIndex, dataTypeAct);
                        // If the data type change is refused for this device slot, the message is
                        // shown and the start device text is put back to deviceStartBk.
                        if (checkResult.IsError)
                        {
                            checkResult.ShowMessageBox(777, 0);
                            txtDeviceStart.Text = this.deviceStartBk;
                            return;
                        }
                    }
                }

                if (sender == cmbDataType)
                {
                    int deviceDataIndex = GetEventConditionData().SimpleConditionData.IDeviceDataIndex;
                    if (deviceDataIndex != -1)
                    {
                        // The change check runs only when the combo differs from dataTypeBk. On
                        // refusal the combo is restored before the backup is touched, so
                        // dataTypeBk always holds the last accepted type.
                        if (cmbDataType.IntValue != (int)dataTypeBk)
                        {
                            DataManagerCheckResult checkResult = DataManager.CheckChangeDeviceDataType(this._settingType, this._settingIndex, deviceDataIndex, (DataType)cmbDataType.IntValue);
                            if (checkResult.IsError)
                            {
                                checkResult.ShowMessageBox(777, 0);
                                cmbDataType.IntValue = (int)dataTypeBk;
                                return;
                            }
                        }
                        dataTypeBk = (DataType)cmbDataType.IntValue;
                    }
                }

                //EventConditionFormはRadioButtonごとにCheckedChangedイベントが発生
                //再帰的呼び出しを回避のため、事前チェックしない
                if (sender == rdoEventTypeComplex)
                {
                    // complexBk holds the last accepted event type. The check runs only when the
                    // state really differs. When the revert assignment raises CheckedChanged
                    // again, the state then equals complexBk and the check is skipped, which ends
                    // the recursion.
                    if (rdoEventTypeComplex.Checked != complexBk && !CheckChangeComplex())
                    {
                        rdoEventTypeComplex.Checked = complexBk;
                        return;
                    }
                    complexBk = rdoEventTypeComplex.Checked;
                }
                //複合=>複合型
                if (sender == rdoComplexTypeCompare && this.complexTypeBk == ComplexType.Compare && rdoComplexTypeCompare.Checked == false && !CheckChangeComplex())
                {
                    // Only leaving the Compare type is guarded. When its radio unchecks and
                    // CheckChangeComplex refuses, all three radios are set back from
                    // complexTypeBk. Leaving Count or Order is not checked.
                    rdoComplexTypeCompare.BoolValue = (this.complexTypeBk == ComplexType.Compare);
                    rdoComplexTypeCount.BoolValue = (this.complexTypeBk == ComplexType.Count);
                    rdoComplexTypeOrder.BoolValue = (this.complexTypeBk == ComplexType.Order);
                    return;
                }
                // complexTypeBk is updated only for the radio that became checked, so the
                // unchecking radio's event does not overwrite it.
                if (sender == rdoComplexTypeCompare && rdoComplexTypeCompare.Checked == true)
                {
                    complexTypeBk = ComplexType.Compare;
                }
                if (sender == rdoComplexTypeCount && rdoComplexTypeCount.Checked == true)
                {
                    complexTypeBk = ComplexType.Count;
                }
                if (sender == rdoComplexTypeOrder && rdoComplexTypeOrder.Checked == true)
                {
                    complexTypeBk = ComplexType.Order;
                }
            }

            //デバイスが【デバイス上限】の設定されているイベントに、複合条件を適用するコントロールを配置しない
            if ((sender == rdoEventTypeComplex && rdoEventTypeComplex.Checked == true) &&
                DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex))
            {
                // This check runs even while isLoaded is false. When the setting has continuous
                // device data, choosing a complex event is reverted to simple and an error is
                // shown. Returning here skips the redraw and the isChanged flag.
                rdoEventTypeSimple.Checked = true;
                rdoEventTypeSimple.Select();

                AppError error = new CtrlError(GuiIconIdType.Error, 777, 0,
                    Properties.Resources.DeviceContinuousCheckComplexEventErrorMessage);
                error.ShowMessageBox();
                return;
            }

            // Every other change redraws the controls for the sender and sets isChanged, which
            // FormClosing reads to ask before discarding.
            RedrawControls(sender);
            isChanged = true;
        }

        /// <summary>
        /// 複合条件型変更チェック
        /// </summary>
        private bool CheckChangeComplex()
        {
            // The device indices used by the current condition are collected: the single device of
            // a simple condition, or the device of each non-null compare row. Count and Order
            // conditions add none, so for them the method returns true.
            List<int> deviceIndexList = new List<int>();
            EventConditionData eventConditionData = GetEventConditionData();
            if (eventConditionData.BComplex == false)
            {
                int deviceDataIndex = eventConditionData.SimpleConditionData.IDeviceDataIndex;
                if (deviceDataIndex != -1)
                {
                    deviceIndexList.Add(deviceDataIndex);
                }
            }
            else if (eventConditionData.ComplexType == ComplexType.Compare)
            {
                foreach (EventConditionCompareData conditionCompareData in eventConditionData.ConditionCompareDataArray)
                {
                    if (conditionCompareData != null)
                    {
                        int deviceDataIndex = conditionCompareData.IDeviceDataIndex;
                        if (deviceDataIndex != -1)
                        {
                            deviceIndexList.Add(deviceDataIndex);
                        }
                    }
                }
            }

            //倍長首と2ワードを判定
            for (int i = 0; i < deviceIndexList.Count; i++)
            {
                // Each collected device is checked against a change to data type 0, the value
                // CheckRequired treats as no data type selected. The first refusal shows one fixed
                // message and stops the loop.
                DataManagerCheckResult checkResult = DataManager.CheckChangeDeviceDataType(this._settingType, this._settingIndex, deviceIndexList[i], (DataType)0);
                if (checkResult.IsError)
                {
                    CtrlError error = new Ctrl.Common.CtrlError(GuiIconIdType.Error, 777,
                                0, Properties.Resources.ChangeComplexConditionErrorMessage);
                    error.ShowMessageBox();
                    return false;
                }
            }

            // True means the event type or complex type may change; DataChanged then records the
            // new state in its backup fields.
            return true;
        }
    }
}
