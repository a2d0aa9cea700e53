/*
 * Dialog that adds a run of event conditions in one step, each watching a device block offset from
 * the entered start by a fixed interval. Load opens a change session on the DataManager singleton
 * and fills the controls from fresh EventConditionData and DeviceData defaults. Every edit goes
 * through DataChanged into RedrawControls, which cascades enabled, visible and derived values
 * between controls. On OK, FormClosing validates the inputs and builds one condition and device
 * pair per count. It then stores them into free slots, keeping a local backup for restore, and
 * commits. On cancel it rolls the session back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// イベント条件一括追加フォーム
    /// </summary>
    public partial class EventConditionBatchForm : DialogForm
    {
        #region Constant
        /// <summary>
        /// Class code handed to every error object and message box this form raises.
        /// </summary>
        private const UInt16 CLASS_CODE = 777;
        /// <summary>
        /// Starting batch count set on load; it equals the Min of 2 that the designer sets on
        /// txtTotal.
        /// </summary>
        private const Int32 TOTAL_INIT_VALUE = 2;
        /// <summary>
        /// Starting interval set on load, equal to the designer Min of 1 on txtInterval.
        /// RedrawControls overwrites it with the device point count whenever the interval follows
        /// the block size.
        /// </summary>
        private const Int32 INTERVAL_INIT_VALUE = 1;
        /// <summary>
        /// Load checks chkAttach, so by default each generated name has its 1-based ordinal passed
        /// into AttachNameTextFormat together with the entered name.
        /// </summary>
        private const Boolean ATTACH_INIT_VALUE = true;
        #endregion

        #region Initialization
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public EventConditionBatchForm()
        {
            // InitializeComponent must run first. The designer gives every ItemName the same
            // placeholder resource, and the lines below replace it with per-field names that
            // CheckRequired passes into its error objects.
            InitializeComponent();

            // コントロール名設定
            txtTotal.ItemName = Resources.EventConditionBatchFormTxtTotalItemName;
            txtInterval.ItemName = Resources.EventConditionBatchFormTxtIntervalItemName;
            txtRestoreComment.ItemName = Resources.EventConditionBatchFormTxtRestoreCommentItemName;
            txtOccurComment.ItemName = Resources.EventConditionBatchFormTxtOccurCommentItemName;
            txtEventName.ItemName = Resources.EventConditionBatchFormTxtEventNameItemName;
            txtRestoredValue.ItemName = Resources.EventConditionBatchFormTxtRestoredValueItemName;
            cmbObservedBitValueType.ItemName = Resources.EventConditionBatchFormCmbObservedBitValueTypeItemName;
            txtObservedValue.ItemName = Resources.EventConditionBatchFormTxtObservedValueItemName;
            cmbDataType.ItemName = Resources.EventConditionBatchFormCmbDataTypeItemName;
            cmbAccessCpu.ItemName = Resources.EventConditionBatchFormCmbAccessCpuItemName;
            txtSize.ItemName = Resources.EventConditionBatchFormTxtSizeItemName;
            txtDeviceStart.ItemName = Resources.EventConditionBatchFormTxtDeviceStartItemName;
            txtDeviceEnd.ItemName = Resources.EventConditionBatchFormTxtDeviceEndItemName;
            txtOutputType.ItemName = Resources.EventConditionBatchFormTxtOutputTypeItemName;
            ctrlScaleTransform.ItemName = Resources.EventConditionBatchFormCtrlScaleTransformItemName;

            // テキストボックスの最大文字数
            txtEventName.MaxLength = 32;
            // The name and both comments share the 32-character limit; the device start and the
            // observed and restored values below get 16.
            txtOccurComment.MaxLength = 32;
            txtRestoreComment.MaxLength = 32;
            txtDeviceStart.MaxLength = 16;
            txtObservedValue.MaxLength = 16;
            txtRestoredValue.MaxLength = 16;

            // データ型コンボボックス初期設定
            SortedList<Int32, String> dataTypeMap = new SortedList<Int32, String>();

            // SortedList keeps the entries ordered by enum value, so the combo lists them in that
            // order. The None entry has empty text so the combo can show a blank choice.
            dataTypeMap.Add((Int32)DataType.None, String.Empty);
            dataTypeMap.Add((Int32)DataType.Bit, Resources.DataTypeBitText);
            dataTypeMap.Add((Int32)DataType.Int, Resources.DataTypeIntText);
            dataTypeMap.Add((Int32)DataType.DInt, Resources.DataTypeDIntText);
            dataTypeMap.Add((Int32)DataType.Word, Resources.DataTypeWordText);
            dataTypeMap.Add((Int32)DataType.DWord, Resources.DataTypeDWordText);
            dataTypeMap.Add((Int32)DataType.Real, Resources.DataTypeRealText);
            dataTypeMap.Add((Int32)DataType.DReal, Resources.DataTypeDRealText);
            dataTypeMap.Add((Int32)DataType.Bcd16, Resources.DataTypeBcd16Text);
            dataTypeMap.Add((Int32)DataType.Bcd32, Resources.DataTypeBcd32Text);
            dataTypeMap.Add((Int32)DataType.String, Resources.DataTypeStringText);
            dataTypeMap.Add((Int32)DataType.Binary, Resources.DataTypeBinaryText);

            // DataMap is assigned before IntValue so the value has an entry to select. Load later
            // overwrites None with the type of a default DeviceData.
            cmbDataType.DataMap = dataTypeMap;
            cmbDataType.IntValue = (Int32)DataType.None;
            // ビット値コンボボックス初期設定
            SortedList<Int32, String> bitValueMap = new SortedList<Int32, String>();

            // For bit data the observed value is picked from this three-entry list instead of
            // typed. RedrawControls makes either this combo or txtObservedValue visible, never
            // both.
            bitValueMap.Add((Int32)BitValueType.None, Resources.BitValueTypeNoneText);
            bitValueMap.Add((Int32)BitValueType.On, Resources.BitValueTypeOnText);
            bitValueMap.Add((Int32)BitValueType.Off, Resources.BitValueTypeOffText);

            cmbObservedBitValueType.DataMap = bitValueMap;
            cmbObservedBitValueType.IntValue = (Int32)BitValueType.None;
        }
        #endregion

        #region Events
        /// <summary>
        /// フォームロード時処理
        /// </summary>
        private void EventConditionBatchForm_Load(System.Object sender, System.EventArgs e)
        {
            // データ管理クラスのインスタンス取得
            DataManager dataManager = DataManager.GetInstance();
            // Opens a change session on the singleton. FormClosing ends it with Commit after a
            // confirmed OK, or with Rollback on cancel.
            dataManager.StartChange();

            // インフォメーションの更新
            RedrawComboList();

            // イベント条件部
            EventConditionData eventConditionData = new EventConditionData();

            // RedrawComboList has already run, so the access CPU map exists before
            // cmbAccessCpu.IntValue is set below. This EventConditionData only supplies default
            // values; it is not an object stored on OK.
            txtEventName.StringValue = eventConditionData.StrEventName;

            // These assignments fire TextChanged and CheckedChanged, which reach DataChanged and
            // set isChanged. That is why the flag is cleared at the end of Load.
            txtTotal.IntValue = TOTAL_INIT_VALUE;
            txtInterval.IntValue = INTERVAL_INIT_VALUE;
            chkAttach.BoolValue = ATTACH_INIT_VALUE;

            txtOccurComment.StringValue = eventConditionData.StrOccurrenceComment;
            txtRestoreComment.StringValue = eventConditionData.StrRestorationComment;
            chkDeviceData.BoolValue = eventConditionData.BOutput;

            // デバイスデータ部
            DeviceData deviceData = new DeviceData();
            // A fresh DeviceData marked as an event device supplies the default start, CPU, type,
            // size and scale transform shown by the form.
            deviceData.DeviceDataType = DeviceDataType.Event;

            txtDeviceStart.StringValue = deviceData.StrDeviceStart;
            cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
            cmbDataType.IntValue = (Int32)deviceData.DataType;
            txtSize.IntValue = deviceData.ISize;
            ctrlScaleTransform.StrScaleTransform = deviceData.StrScaleTransform;
            // The form keeps its own OutputTypeData taken from the default device. RedrawControls
            // and the output type dialogs reset or replace it, and each generated DeviceData later
            // gets a clone of it.
            this.outputTypeData = deviceData.OutputTypeData;

            // The file type of the current setting decides how the output type text is rendered.
            // In RedrawControls it also decides whether bit data is offered an output type at all.
            FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
            this.txtOutputType.Text = DataManager.GetOutputTypeData(deviceData.DataType,
                                                                    this.outputTypeData,
                                                                    fileTypeData);

            // 条件成立部
            this.rdoCompareConditionTypeEqual.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.Equal;
            this.rdoCompareConditionTypeNotEqual.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.NotEqual;
            this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.GreaterThanOrEqual;
            this.rdoCompareConditionTypeGreaterThan.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.GreaterThan;
            this.rdoCompareConditionTypeLessThanOrEqual.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.LessThanOrEqual;
            this.rdoCompareConditionTypeLessThan.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.LessThan;
            this.rdoCompareConditionTypeValueChanged.BoolValue = eventConditionData.SimpleConditionData.CompareConditionType == CompareConditionType.ValueChanged;

            txtObservedValue.StringValue = eventConditionData.SimpleConditionData.StrObservedValue;
            cmbObservedBitValueType.IntValue = (Int32)eventConditionData.SimpleConditionData.BitObservedValueType;
            chkRestore.BoolValue = eventConditionData.SimpleConditionData.BRestore;
            txtRestoredValue.StringValue = eventConditionData.SimpleConditionData.StrRestoredValue;
            // The null sender runs the load-only branch after all values are in place. Derived
            // state such as the interval, device end, enabled radios and output type text is
            // therefore computed from the final defaults.
            RedrawControls(null);

            // Clears the flag set by the assignments above through DataChanged, so pressing Cancel
            // right after opening asks for no confirmation.
            this.isChanged = false;
        }

        /// <summary>
        /// フォーム閉じる時処理
        /// </summary>
        private void EventConditionBatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 確定
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 必須チェック処理
                if (!this.CheckRequired())
                {
                    // Cancelling the close keeps the dialog open for correction. The change
                    // session stays open, because none of these early returns roll back.
                    e.Cancel = true;
                    return;
                }

                DataManager dataManager = DataManager.GetInstance();

                // 追加データの作成
                List<EventConditionData> eventConditionDataList = new List<EventConditionData>();
                List<DeviceData> deviceDataList = new List<DeviceData>();

                // Both values are read once and drive every offset below. Item k starts interval *
                // k past the entered start, for k from 0 to total - 1.
                Int32 total = this.txtTotal.IntValue;
                Int32 interval = this.txtInterval.IntValue;

                // 全部共通チェック

                // デバイス点数チェック
                String strDeviceStart = this.txtDeviceStart.StringValue;
                // The combo value passes through SByte before the DataType cast, the same
                // conversion used wherever this form reads cmbDataType.
                DataType dataType = ((DataType)((SByte)this.cmbDataType.IntValue));
                Int32 size = this.txtSize.IntValue;
                Int32 accessCpuIndex = this.cmbAccessCpu.IntValue;

                String strDeviceEnd;

                // First range check: the block from the entered start, with this type, size and
                // CPU, must pass CheckDeviceEnd. strDeviceEnd only fills the out slot here.
                AppCheckResult chkRltDeviceStart = DataManager.CheckDeviceEnd(strDeviceStart,
                                                                              dataType,
                                                                              size,
                                                                              accessCpuIndex,
                                                                              out strDeviceEnd);

                if (chkRltDeviceStart.IsError)
                {
                    chkRltDeviceStart.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
                // 一括分のデバイス点数チェック
                // - 最後のデバイスの先頭を求める
                String strDeviceStartException = DataManager.GetNextDevice(strDeviceStart,
                                                                            interval * (total - 1),
                                                                            accessCpuIndex);

                // 一括分のデバイス点数チェック
                AppCheckResult chkRltDeviceStartException = DataManager.CheckDeviceEnd(strDeviceStartException,
                                                                                       dataType,
                                                                                       size,
                                                                                       accessCpuIndex, 
                                                                                       out strDeviceEnd);

                // The end check is repeated for the last item of the batch, whose start is offset
                // by interval * (total - 1). With total 5 and interval 10 that is 40 past the
                // entered start. On failure the batch-specific message is shown instead of the
                // check result's own.
                if (chkRltDeviceStartException.IsError)
                {
                    AppError error = new CtrlError(GuiIconIdType.Error,
                                                   CLASS_CODE,
                                                   0,
                                                   Resources.BatchDeviceEndCheckErrorMessage);
                    error.ShowMessageBox();
                    e.Cancel = true;
                    return;
                }

                // 高速更新バッファ、高速更新用イベントのチェック
                if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                {
                    // システム設定のアクセスCPUチェック
                    if (accessCpuIndex != 0)
                    {
                        // 高速更新バッファ、高速更新用イベントは自局以外のアクセスCPU番号が指定された場合に例外。
                        // なのでその条件に絞る。
                        AppError error = new CtrlError(GuiIconIdType.Error,
                                                       CLASS_CODE,
                                                       0,
                                                       Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage);
                        error.ShowMessageBox();
                        e.Cancel = true;
                        return;
                    }

                    // 高速更新用デバイスチェック
                    AppCheckResult chkRltIntervalTypeHighSpeed = DataManager.CheckDeviceHighSpeed(strDeviceStart);
                    // Only the entered start device goes through CheckDeviceHighSpeed; the later
                    // starts of the batch are not passed to it.
                    if (chkRltIntervalTypeHighSpeed.IsError)
                    {
                        chkRltIntervalTypeHighSpeed.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }
                }

                // The first pass builds and validates every condition and device pair before
                // anything is written. A failing item therefore leaves the stored settings as they
                // were.
                for (Int32 loop = 0; loop < total; loop++)
                {
                    // デバイスデータを1つずつ作っていく
                    EventConditionData eventConditionData = new EventConditionData();

                    // イベント条件部
                    if (this.chkAttach.BoolValue)
                    {
                        // With chkAttach checked, items 0, 1 and 2 get ordinals 1, 2 and 3 in the
                        // formatted name. When it is unchecked, every item gets the same entered
                        // name.
                        eventConditionData.StrEventName = String.Format(Resources.AttachNameTextFormat,
                                                                        this.txtEventName.StringValue,
                                                                        loop + 1);
                    }
                    else
                    {
                        eventConditionData.StrEventName = this.txtEventName.StringValue;
                    }
                    // イベント条件名 重複チェック
                    AppCheckResult chkRltEventConditionName = DataManager.CheckEventConditionName(eventConditionData.StrEventName);
                    // The name check goes to DataManager for each generated name. A failure stops
                    // the whole batch before any slot is written.
                    if (chkRltEventConditionName.IsError)
                    {
                        chkRltEventConditionName.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }

                    // The comments and the output flag are copied unchanged into every item of the
                    // batch.
                    eventConditionData.StrOccurrenceComment = this.txtOccurComment.StringValue;
                    eventConditionData.StrRestorationComment = this.txtRestoreComment.StringValue;
                    eventConditionData.BOutput = this.chkDeviceData.BoolValue;

                    // デバイスデータ部
                    DeviceData deviceData = new DeviceData();
                    deviceData.DeviceDataType = DeviceDataType.Event;

                    // The data name and the start device are the same value: the entered start
                    // advanced by interval * loop. With interval 16, loop 2 gives an offset of 32.
                    deviceData.StrDataName = DataManager.GetNextDevice(this.txtDeviceStart.StringValue,
                                                                       interval * loop,
                                                                       this.cmbAccessCpu.IntValue);
                    deviceData.StrDeviceStart = DataManager.GetNextDevice(this.txtDeviceStart.StringValue,
                                                                          interval * loop,
                                                                          this.cmbAccessCpu.IntValue);
                    deviceData.IAccessCpuIndex = this.cmbAccessCpu.IntValue;
                    deviceData.DataType = ((DataType)((SByte)this.cmbDataType.IntValue));
                    deviceData.ISize = this.txtSize.IntValue;

                    deviceData.StrScaleTransform = this.ctrlScaleTransform.StrScaleTransform;
                    // Each device gets a clone of the form's OutputTypeData rather than the form's
                    // own instance.
                    deviceData.OutputTypeData = (OutputTypeData)this.outputTypeData.Clone();

                    // Per-item end check using this item's own start. It covers the items between
                    // the first and last starts already checked above.
                    AppCheckResult deviceDataCheckResult = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart,
                                                                                      deviceData.DataType,
                                                                                      deviceData.ISize,
                                                                                      deviceData.IAccessCpuIndex,
                                                                                      out strDeviceEnd);
                    if (deviceDataCheckResult.IsError)
                    {
                        deviceDataCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }

                    // デバイスデータ部の作成
                    deviceDataList.Add(deviceData);

                    // 条件成立部
                    if (this.rdoCompareConditionTypeEqual.BoolValue)
                    {
                        // These ifs map the checked radio to a compare type. The radios share
                        // grpCondition, so at most one is checked. With none checked, the type
                        // keeps the EventConditionData default.
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.Equal;
                    }

                    if (this.rdoCompareConditionTypeNotEqual.BoolValue)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.NotEqual;
                    }

                    if (this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.GreaterThanOrEqual;
                    }

                    if (this.rdoCompareConditionTypeGreaterThan.BoolValue)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.GreaterThan;
                    }

                    if (this.rdoCompareConditionTypeLessThanOrEqual.BoolValue)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.LessThanOrEqual;
                    }

                    if (this.rdoCompareConditionTypeLessThan.BoolValue)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.LessThan;
                    }

                    if (this.rdoCompareConditionTypeValueChanged.BoolValue)
                    {
                        eventConditionData.SimpleConditionData.CompareConditionType = CompareConditionType.ValueChanged;
                    }

                    // The observed, bit and restore values are copied even when their controls are
                    // hidden or disabled. CheckEventConditionCompareData then judges them against
                    // the compare type and this item's device.
                    eventConditionData.SimpleConditionData.StrObservedValue = this.txtObservedValue.StringValue;
                    // The bit choice passes through SByte and Int32 before the BitValueType cast,
                    // matching how the data type combo is read.
                    eventConditionData.SimpleConditionData.BitObservedValueType = (BitValueType)(Int32)((SByte)this.cmbObservedBitValueType.IntValue);
                    eventConditionData.SimpleConditionData.BRestore = this.chkRestore.BoolValue;
                    eventConditionData.SimpleConditionData.StrRestoredValue = this.txtRestoredValue.StringValue;

                    // The compare data is validated with this item's own DeviceData, so that
                    // item's type, size and start take part in the check.
                    AppCheckResult chkRltEventConditionCompareData = DataManager.CheckEventConditionCompareData(eventConditionData.SimpleConditionData,
                                                                                                                deviceData);
                    if (chkRltEventConditionCompareData.IsError)
                    {
                        chkRltEventConditionCompareData.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }

                    // --
                    // -- イベント条件の作成
                    // --
                    eventConditionDataList.Add(eventConditionData);
                }

                // 一括整合性チェック
                Boolean checkConsistencyResult = this.CheckConsistency();
                // CheckConsistency returns true in every case, so this branch does not cancel the
                // close.
                if (!checkConsistencyResult)
                {
                    e.Cancel = true;

                    return;
                }

                // 変更前のデータの保持
                DeviceData[] deviceDataArrayOrg = DataManager.GetDeviceDataArray(this._settingType,
                                                                                 this._settingIndex);

                // Both arrays are copied before the second pass so a failure part way through can
                // put back the contents from before the batch.
                DeviceData[] deviceDataArrayBk = new DeviceData[deviceDataArrayOrg.Length];
                Array.Copy(deviceDataArrayOrg,
                           deviceDataArrayBk,
                           deviceDataArrayOrg.Length);

                // The event condition array is read from EventSettingDataArray at _settingIndex
                // for any setting type. SetEventConditionData writes into it only for
                // SettingType.Event.
                EventConditionData[] eventConditionDataArrayOrg = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray;
                EventConditionData[] eventConditionDataArrayBk = new EventConditionData[eventConditionDataArrayOrg.Length];
                Array.Copy(eventConditionDataArrayOrg,
                           eventConditionDataArrayBk,
                           eventConditionDataArrayOrg.Length);

                // The second pass stores item k in four steps: find a free device slot, place the
                // device there, link the condition to that slot, then store the condition. Both
                // lists were filled in step, so the same index selects a matching pair.
                for (Int32 loop = 0; loop < eventConditionDataList.Count; loop++)
                {
                    Int32 deviceDataIndex = 0;
                    // デバイスデータ数上限チェック
                    AppCheckResult chkRltMaxAddDeviceData = DataManager.CheckAddDeviceDataCount(_settingType,
                                                                                                _settingIndex,
                                                                                                out deviceDataIndex);
                    // Reaching the device limit part way restores both arrays from the backups, so
                    // the items already placed in this pass are dropped together.
                    if (chkRltMaxAddDeviceData.IsError)
                    {
                        chkRltMaxAddDeviceData.ShowMessageBox(CLASS_CODE, 0);

                        DataManager.SetDeviceDataArray(this._settingType,
                                                       this._settingIndex,
                                                       deviceDataArrayBk);

                        dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray = eventConditionDataArrayBk;

                        e.Cancel = true;
                        return;
                    }

                    // デバイスデータを1つ保持
                    DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(this._settingType,
                                                                                  this._settingIndex);
                    // The device goes into the slot that CheckAddDeviceDataCount just reported, in
                    // the array that GetDeviceDataArray returns. The next iteration asks again
                    // after this slot is filled.
                    deviceDataArray[deviceDataIndex] = deviceDataList[loop];

                    // The condition refers to its device only through this slot index.
                    eventConditionDataList[loop].SimpleConditionData.IDeviceDataIndex = deviceDataIndex;

                    // --
                    // -- イベント条件をType単位で集めて確定
                    // --
                    Boolean SetEventCondition = SetEventConditionData(eventConditionDataList[loop]);
                    // A failed store gets the same restore as the limit case.
                    // SetEventConditionData has already shown its message.
                    if (!SetEventCondition)
                    {
                        // 失敗した場合、ロールバック
                        DataManager.SetDeviceDataArray(this._settingType,
                                                       this._settingIndex,
                                                       deviceDataArrayBk);

                        dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray = eventConditionDataArrayBk;

                        e.Cancel = true;

                        return;
                    }

                    // OptimizeEventConditionData runs after every stored item, using the slot just
                    // recorded in _lastConditionIndex.
                    DataManager.OptimizeEventConditionData(this._settingType,
                                                           this._settingIndex,
                                                           this._lastConditionIndex);
                }

                // ---
                // --- データベースをコミットする
                // ---
                try
                {
                    // Commit ends the session opened in Load. If it throws AppException, the
                    // message is shown and the dialog stays open without a rollback.
                    dataManager.Commit();
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
            }
            // 中止
            else
            {
                // 変更ありの場合、確認してください
                if (this.isChanged)
                {
                    // The user is asked only when some control changed since Load.
                    CtrlError ctrError = new CtrlError(GuiIconIdType.Question,
                                                       CLASS_CODE,
                                                       0,
                                                       Resources.DialogCancelConfirmMessage);

                    // Any answer other than OK cancels the close and keeps the dialog open.
                    if (ctrError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // キャンセル時、ロールバック
                DataManager dataManager = DataManager.GetInstance();
                // Rollback discards the changes made in the session opened by StartChange in Load.
                dataManager.Rollback();
            }
        }
        #endregion

        #region Event Controls
        /// <summary>
        /// データ変更時処理
        /// </summary>
        private void DataChanged(System.Object sender, System.EventArgs e)
        {
            // Every wired control event ends up here, and RedrawControls updates the controls that
            // depend on the sender. A redraw can change other controls whose events re-enter this
            // method, for example when the interval text is rewritten.
            RedrawControls(sender);
            isChanged = true;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 必須チェック処理
        /// </summary>
        /// <returns>
        /// チェック結果(true:問題なし, false:エラー有)
        /// </returns>
        /// <remarks>
        /// この関数にて、全ての必須項目のコントロールが判定可能であること。
        /// </remarks>
        private Boolean CheckRequired()
        {
            // Collects every missing field into one list, so all of them are reported in a single
            // message box rather than one at a time.
            List<AppError> errorList = new List<AppError>();

            // A field is required only while enabled, so fields that RedrawControls disables are
            // skipped, such as txtRestoreComment under ValueChanged or txtSize for types other
            // than Binary and String.
            if (this.txtEventName.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtEventName.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtEventName.ItemName));
                }
            }

            // 一括
            if (this.txtTotal.Enabled)
            {
                // Emptiness is judged on Text, not IntValue, so a blank integer field counts as
                // missing whatever IntValue reports.
                if (String.IsNullOrEmpty(this.txtTotal.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtTotal.ItemName));
                }
            }

            if (this.txtInterval.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtInterval.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtInterval.ItemName));
                }
            }
            if (this.txtOccurComment.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtOccurComment.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtOccurComment.ItemName));
                }
            }
            if (this.txtRestoreComment.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtRestoreComment.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtRestoreComment.ItemName));
                }
            }

            // デバイスデータ部
            if (this.txtDeviceStart.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtDeviceStart.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtDeviceStart.ItemName));
                }
            }

            if (this.cmbAccessCpu.Enabled)
            {
                // Either -1 or Int32.MaxValue in cmbAccessCpu counts as no CPU chosen.
                // btnAccessCpu_Click treats Int32.MaxValue as a request for a new CPU slot.
                if (this.cmbAccessCpu.IntValue == -1 ||
                    this.cmbAccessCpu.IntValue == Int32.MaxValue)
                {
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.cmbAccessCpu.ItemName));
                }
            }

            if (this.cmbDataType.Enabled)
            {
                // No data type is detected by truncating IntValue to SByte and comparing it with
                // 0. The bit value combo below uses the same test.
                if ((SByte)this.cmbDataType.IntValue == 0)
                {
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.cmbDataType.ItemName));
                }
            }

            if (this.txtSize.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtSize.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtSize.ItemName));
                }
            }

            // 条件成立部
            if (this.txtObservedValue.Visible && this.txtObservedValue.Enabled)
            {
                // The condition fields also have to be visible. RedrawControls hides
                // txtObservedValue and the restore fields for bit data and shows
                // cmbObservedBitValueType instead.
                if (String.IsNullOrEmpty(this.txtObservedValue.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtObservedValue.ItemName));
                }
            }

            if (this.cmbObservedBitValueType.Visible && this.cmbObservedBitValueType.Enabled)
            {
                if ((SByte)this.cmbObservedBitValueType.IntValue == 0)
                {
                    errorList.Add(new DataRequiredComboBoxError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.cmbObservedBitValueType.ItemName));
                }
            }

            // txtRestoredValue is enabled only while chkRestore is checked, so an empty restored
            // value counts as an error only then, and only if it is also visible.
            if (this.txtRestoredValue.Visible && this.txtRestoredValue.Enabled)
            {
                if (String.IsNullOrEmpty(this.txtRestoredValue.Text))
                {
                    errorList.Add(new DataRequiredError(CLASS_CODE,
                                                        0,
                                                        // 機能名/項目名(必須)
                                                        this.txtRestoredValue.ItemName));
                }
            }

            // The collected list goes into one AppCheckResult, whose IsError decides the return
            // value.
            AppCheckResult checkResult = new AppCheckResult(errorList);

            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 一括追加時点の整合性チェック処理
        /// </summary>
        /// <returns>
        /// チェック結果(true:問題なし, false:エラー有)
        /// </returns>
        /// <remarks>
        /// 複数の設定間が整合性が取れているかチェック。
        /// </remarks>
        private Boolean CheckConsistency()
        {
            // 一括機能での整合性チェックは不要
            return true;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// コントロールの再描画(コントロール間の整合性とる処理の提供)
        /// </summary>
        /// <param name="sender">
        /// 呼び出し元オブジェクト(null:ロード時)
        /// </param>
        private void RedrawControls(System.Object sender)
        {
            ///
            /// ロード時のみ実行される初期化処理部
            ///
            if (sender == null)
            {
                // Load-only branch. For a continuous setting the interval box is read-only and its
                // check box disabled. Otherwise chkInterval starts checked, so the interval
                // follows the block size.
                if (DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex))
                {
                    // --
                    // -- 連続更新指定の場合、一括間隔は編集不可
                    // --
                    this.txtInterval.ReadOnly = true;
                    this.chkInterval.Enabled = false;
                }
                else
                {
                    // Checking the box fires CheckedChanged, which calls back into this method
                    // through DataChanged with chkInterval as sender.
                    this.chkInterval.Checked = true;
                }
                // These explicit calls run the access CPU, data type and interval branches for the
                // loaded values. The interval call also covers the continuous case, where no
                // CheckedChanged fires.
                this.RedrawControls(this.cmbAccessCpu);
                this.RedrawControls(this.cmbDataType);
                this.RedrawControls(this.chkInterval);
            }

            ///
            /// isReadOnly設定処理部
            ///
            ///
            /// interval
            ///
            if (sender == this.chkInterval)
            {
                // The interval follows the block size when the setting is continuous or
                // chkInterval is checked. GetDeviceDataPoints gives the point count for this
                // start, type and size, and that count becomes the step between starts. A zero or
                // negative count leaves the text as it was.
                if (DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex) ||
                    this.chkInterval.Checked)
                {
                    // --
                    // -- 一括間隔はデバイス点数から設定
                    // --
                    this.txtInterval.ReadOnly = true;
                    Int32 interval = DataManager.GetDeviceDataPoints(this.txtDeviceStart.StringValue,
                        (DataType)((SByte)this.cmbDataType.IntValue),
                        this.txtSize.IntValue);
                    if (interval > 0)
                    {
                        // Writing Text fires txtInterval.TextChanged, so DataChanged calls back in
                        // with txtInterval as sender and the device end display is recomputed.
                        this.txtInterval.Text = interval.ToString();
                    }
                }
                else
                {
                    // Unchecking makes the interval editable again and keeps its current value.
                    this.txtInterval.ReadOnly = false;
                }
            }

            ///
            /// restoredValue
            ///
            if (sender == this.chkRestore)
            {

                // txtRestoredValue follows chkRestore.Checked alone. The compare-type branch below
                // also calls this branch after changing chkRestore's enabled state.
                if (this.chkRestore.Checked)
                {
                    
                    this.txtRestoredValue.Enabled = true;
                }
                else
                {
                    this.txtRestoredValue.Enabled = false;
                }
            }

            ///
            /// isEnabled設定処理部
            ///
            if (sender == this.cmbAccessCpu)
            {
                // An access CPU value of -1 disables the edit button; any other value enables it.
                Int32 accessCpu = this.cmbAccessCpu.IntValue;

                if (accessCpu == -1)
                {
                    this.btnAccessCpu.Enabled = false;
                }
                else
                {
                    this.btnAccessCpu.Enabled = true;
                }
            }
            
            // --
            // -- txtSize ( 文字列・ビット列は使用可、その他は使用不可 )
            // -- ctrlScaleTransform ( 数値系は使用可、その他は使用不可 )
            // -- btnOutputType ( 出力形式あり、ビットはCSVファイルの場合)
            // -- txtOutputType ( 出力形式あり、ビットはCSVファイルの場合)
            // --
            if (sender == this.cmbDataType)
            {
                // The selected type decides whether size and scale transform can be edited,
                // whether an output type is offered, and which compare choices are available.
                DataType dataType = (DataType)((SByte)this.cmbDataType.IntValue);

                // -- txtSize
                switch (dataType)
                {
                    // Only Binary and String have an editable size; for every other type txtSize
                    // is disabled.
                    case (DataType.Binary):
                    case (DataType.String):
                        this.txtSize.Enabled = true;
                        break;
                    default:
                        this.txtSize.Enabled = false;
                        break;
                }

                // --ctrlScaleTransform
                switch (dataType)
                {
                    // Scale transform is enabled for the eight numeric types and disabled for Bit,
                    // String, Binary and None.
                    case (DataType.Int):
                    case (DataType.DInt):
                    case (DataType.Word):
                    case (DataType.DWord):
                    case (DataType.Real):
                    case (DataType.DReal):
                    case (DataType.Bcd16):
                    case (DataType.Bcd32):
                        this.ctrlScaleTransform.ControlEnabled = true;
                        break;
                    default:
                        this.ctrlScaleTransform.ControlEnabled = false;
                        break;
                }

                // -- btnOutputType, txtOutputType
                FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);

                // An output type is offered when the type has an output form and is neither Bit
                // nor None, or when the file is CSV. For example, Bit with a CSV file enables the
                // button, while Bit without CSV clears the text and disables it.
                if (CtrlUtil.GetOutputFormType(dataType) != OutputFormType.None &&
                    ((dataType != DataType.Bit && dataType != DataType.None) || fileTypeData.BCsv))
                {
                    this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType,
                                                                            this.outputTypeData,
                                                                            fileTypeData);
                    this.btnOutputType.Enabled = true;
                }
                else
                {
                    this.txtOutputType.Text = String.Empty;
                    this.btnOutputType.Enabled = false;
                }
                // The scale flag is read before the reset so the binary output defaults match
                // whether an expression is present.
                var isScaleTransform = !String.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
                // Output defaults are reset only when the new type differs from wordDataTypeBk,
                // the last non-Bit, non-None type chosen. With Int as backup, choosing Word resets
                // and makes Word the backup. Choosing Bit resets but leaves the backup at Int.
                if ((Int32)this.cmbDataType.IntValue != (Int32)this.wordDataTypeBk)
                {
                    // データ型が変わった場合は、出力種類の初期値設定を行う。
                    DataManager.SetNumberCsvOutputTypeInit(this.outputTypeData, (DataType)((SByte)this.cmbDataType.IntValue));
                    DataManager.SetNumberBinaryOutputTypeInit(this.outputTypeData, isScaleTransform,
                        (DataType)((SByte)this.cmbDataType.IntValue));
                    this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType,
                                                                            this.outputTypeData,
                                                                            fileTypeData);
                }
                // ビット以外のデータ型を保持
                if ((Int32)this.cmbDataType.IntValue != (Int32)DataType.None && (Int32)this.cmbDataType.IntValue != (Int32)DataType.Bit)
                {
                    this.wordDataTypeBk = (DataType)((SByte)this.cmbDataType.IntValue);
                }
                // データ型に応じて条件成立部を制御
                switch ((DataType)((SByte)this.cmbDataType.IntValue))
                {
                    // Bit allows Equal, NotEqual and ValueChanged, takes its observed value from
                    // the bit combo and hides the restore fields. A checked radio that has just
                    // been disabled moves to Equal.
                    case (DataType.Bit):
                        this.rdoCompareConditionTypeEqual.Enabled = true;
                        this.rdoCompareConditionTypeNotEqual.Enabled = true;
                        this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = false;
                        this.rdoCompareConditionTypeGreaterThan.Enabled = false;
                        this.rdoCompareConditionTypeLessThanOrEqual.Enabled = false;
                        this.rdoCompareConditionTypeLessThan.Enabled = false;
                        this.rdoCompareConditionTypeValueChanged.Enabled = true;
                        this.txtObservedValue.Visible = false;
                        this.cmbObservedBitValueType.Visible = true;
                        this.chkRestore.Visible = false;
                        this.lblRestore.Visible = false;
                        this.lblRestoredValue.Visible = false;
                        this.txtRestoredValue.Visible = false;
                        this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeEqual);
                        break;

                    // String allows the same three comparisons as Bit, but uses the text field and
                    // shows the restore fields.
                    case (DataType.String):
                        this.rdoCompareConditionTypeEqual.Enabled = true;
                        this.rdoCompareConditionTypeNotEqual.Enabled = true;
                        this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = false;
                        this.rdoCompareConditionTypeGreaterThan.Enabled = false;
                        this.rdoCompareConditionTypeLessThanOrEqual.Enabled = false;
                        this.rdoCompareConditionTypeLessThan.Enabled = false;
                        this.rdoCompareConditionTypeValueChanged.Enabled = true;
                        this.txtObservedValue.Visible = true;
                        this.cmbObservedBitValueType.Visible = false;
                        this.chkRestore.Visible = true;
                        this.lblRestore.Visible = true;
                        this.lblRestoredValue.Visible = true;
                        this.txtRestoredValue.Visible = true;
                        this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeEqual);
                        break;

                    // Binary allows only ValueChanged, so any checked radio that became disabled
                    // moves there.
                    case (DataType.Binary):
                        this.rdoCompareConditionTypeEqual.Enabled = false;
                        this.rdoCompareConditionTypeNotEqual.Enabled = false;
                        this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = false;
                        this.rdoCompareConditionTypeGreaterThan.Enabled = false;
                        this.rdoCompareConditionTypeLessThanOrEqual.Enabled = false;
                        this.rdoCompareConditionTypeLessThan.Enabled = false;
                        this.rdoCompareConditionTypeValueChanged.Enabled = true;
                        this.txtObservedValue.Visible = true;
                        this.cmbObservedBitValueType.Visible = false;
                        this.chkRestore.Visible = true;
                        this.lblRestore.Visible = true;
                        this.lblRestoredValue.Visible = true;
                        this.txtRestoredValue.Visible = true;
                        this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeValueChanged);
                        break;

                    // Numeric types enable every comparison, so no checked radio can end up
                    // disabled and no fallback call is needed.
                    default:
                        this.rdoCompareConditionTypeEqual.Enabled = true;
                        this.rdoCompareConditionTypeNotEqual.Enabled = true;
                        this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = true;
                        this.rdoCompareConditionTypeGreaterThan.Enabled = true;
                        this.rdoCompareConditionTypeLessThanOrEqual.Enabled = true;
                        this.rdoCompareConditionTypeLessThan.Enabled = true;
                        this.rdoCompareConditionTypeValueChanged.Enabled = true;
                        this.txtObservedValue.Visible = true;
                        this.cmbObservedBitValueType.Visible = false;
                        this.chkRestore.Visible = true;
                        this.lblRestore.Visible = true;
                        this.lblRestoredValue.Visible = true;
                        this.txtRestoredValue.Visible = true;
                        break;
                }

                // 読み込みコントロール再描画
                this.RedrawControls(this.rdoCompareConditionTypeValueChanged);
            }

            // -- btnOutputType, txtOutputType
            if (sender == this.ctrlScaleTransform)
            {
                // Output defaults are reset only when the expression flips between empty and
                // non-empty, as tracked by isScaleTransformBk. Editing an expression that stays
                // non-empty keeps the current output type.
                Boolean isScaleTransform = !String.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
                if (isScaleTransform != this.isScaleTransformBk)
                {
                    DataManager.SetNumberCsvOutputTypeInit(this.outputTypeData, (DataType)((SByte)this.cmbDataType.IntValue));
                    DataManager.SetNumberBinaryOutputTypeInit(this.outputTypeData, isScaleTransform,
                        (DataType)((SByte)this.cmbDataType.IntValue));
                    DataType dataType = (DataType)((SByte)this.cmbDataType.IntValue);
                    FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
                    this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType,
                                                                            this.outputTypeData,
                                                                            fileTypeData);
                }
                if (isScaleTransform != this.isScaleTransformBk)
                {
                    // The backup is updated after the reset so the next flip is detected.
                    this.isScaleTransformBk = isScaleTransform;
                }
            }

            ///
            /// txtSize設定処理部
            ///
            if (sender == this.txtDeviceStart ||
                sender == this.cmbAccessCpu ||
                sender == this.cmbDataType ||
                sender == this.txtSize)
            {
                // A change of start, CPU, type or size recomputes the interval by the same rule as
                // the chkInterval branch, when the interval follows the block size.
                if (DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex) ||
                    this.chkInterval.Checked)
                {
                    Int32 interval = DataManager.GetDeviceDataPoints(this.txtDeviceStart.StringValue,
                                                                     (DataType)((SByte)this.cmbDataType.IntValue),
                                                                     this.txtSize.IntValue);
                    if (interval > 0)
                    {
                        this.txtInterval.Text = interval.ToString();
                    }
                }
            }
            if (sender == this.txtDeviceStart ||
                sender == this.cmbAccessCpu ||
                sender == this.cmbDataType ||
                sender == this.txtSize ||
                sender == this.txtTotal ||
                sender == this.txtInterval)
            {
                // The device end shows where the last block ends: the start advanced by interval *
                // (total - 1), then passed to GetDeviceEnd with this type and size. With total 4
                // and interval 8 the last block starts 24 in. A null start from GetNextDevice is
                // written through as the text.
                Int32 interval = this.txtInterval.IntValue;
                Int32 total = this.txtTotal.IntValue;

                String strDeviceStart = DataManager.GetNextDevice(this.txtDeviceStart.StringValue,
                                                                    interval * (total - 1),
                                                                    this.cmbAccessCpu.IntValue);
                if (strDeviceStart != null)
                {
                    this.txtDeviceEnd.Text = DataManager.GetDeviceEnd(strDeviceStart,
                                                                      (DataType)((SByte)this.cmbDataType.IntValue),
                                                                      this.txtSize.IntValue,
                                                                      this.cmbAccessCpu.IntValue);
                }
                else
                {
                    this.txtDeviceEnd.Text = strDeviceStart;
                }
            }
            
            if (sender == this.txtDeviceStart)
            {
                // Entering a start device reloads the data type list only when the device type is
                // recognized; any other text leaves the combo unchanged.
                DeviceType deviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text);
                if (deviceType != DeviceType.None)
                {
                    // The currently selected type is the starting choice for the type to keep.
                    DataType currentDataType = ((DataType)((SByte)this.cmbDataType.IntValue));

                    if (deviceType == DeviceType.None && this.deviceTypeBk != DeviceType.None)
                    {
                        // ラベルの場合は保持していたデータ型
                        this.deviceTypeBk = deviceType;
                        currentDataType = this.wordDataTypeBk;
                    }
                    // Moving to a bit device while deviceTypeBk is not Bit forces Bit as the type
                    // to keep and records Bit in deviceTypeBk. While deviceTypeBk already holds
                    // Bit, the current selection is kept.
                    if (deviceType == DeviceType.Bit && this.deviceTypeBk != DeviceType.Bit)
                    {
                        // ビットデバイスの場合はビット型
                        this.deviceTypeBk = deviceType;
                        currentDataType = DataType.Bit;
                    }
                    // データ型コンボボックスの再設定はデバイスによって必ず変更あり
                    SortedList<Int32, String> dataTypeMap = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
                    // The map depends on the device, so the combo gets a new DataMap on every
                    // recognized start.
                    this.cmbDataType.DataMap = dataTypeMap;

                    // 該当データ型が取得したマップにある場合は再設定
                    if (dataTypeMap.ContainsKey((Int32)currentDataType))
                    {
                        // The chosen type is kept when the new map contains it. Otherwise the
                        // second key in ascending order is selected and the first is skipped; a
                        // map with one entry or none leaves the value as it is.
                        this.cmbDataType.IntValue = (Int32)currentDataType;
                    }
                    else if (dataTypeMap.Keys.Count > 1)
                    {
                        // なければ頭から
                        this.cmbDataType.IntValue = dataTypeMap.Keys[1];
                    }
                }
            }

            // --
            // -- txtObservedValue, cmbObservedBitValueType, chkRestore 
            // --
            if (sender == this.rdoCompareConditionTypeValueChanged ||
                sender == this.rdoCompareConditionTypeEqual ||
                sender == this.rdoCompareConditionTypeNotEqual)
            {
                // The compare type decides the value fields. ValueChanged takes no observed value
                // and no restore, Equal and NotEqual take an observed value but no restore, and
                // the ordering comparisons allow both.
                if (this.rdoCompareConditionTypeValueChanged.Checked)
                {
                    this.txtObservedValue.Enabled = false;
                    this.cmbObservedBitValueType.Enabled = false;
                    this.chkRestore.Enabled = false;
                }
                else if (this.rdoCompareConditionTypeEqual.Checked || this.rdoCompareConditionTypeNotEqual.Checked)
                {
                    this.txtObservedValue.Enabled = true;
                    this.cmbObservedBitValueType.Enabled = true;
                    this.chkRestore.Enabled = false;
                }
                else
                {
                    this.txtObservedValue.Enabled = true;
                    this.cmbObservedBitValueType.Enabled = true;
                    this.chkRestore.Enabled = true;
                }

                // 読み込みコントロール再描画
                this.RedrawControls(this.chkRestore);
            }
            // --
            // -- txtRestoreComment
            // --
            if ((sender == this.rdoCompareConditionTypeEqual ||
                sender == this.rdoCompareConditionTypeNotEqual ||
                sender == this.rdoCompareConditionTypeGreaterThanOrEqual ||
                sender == this.rdoCompareConditionTypeGreaterThan ||
                sender == this.rdoCompareConditionTypeLessThanOrEqual ||
                sender == this.rdoCompareConditionTypeLessThan ||
                sender == this.rdoCompareConditionTypeValueChanged))
            {
                // ValueChanged disables the restore comment, which also takes it out of
                // CheckRequired; every other compare type enables it.
                if (this.rdoCompareConditionTypeValueChanged.Checked)
                {
                    this.txtRestoreComment.Enabled = false;
                }
                else
                {
                    this.txtRestoreComment.Enabled = true;
                }
            }
            // Label updates run last for every sender, including the nested calls made above.
            this.RedrawLabels(sender);
        }
        /// <summary>
        /// 条件成立部でbool型選択時のチェック
        /// </summary>
        private void CheckBoolValueCompareConditionType(CustomRadioButton rdoCompareConditionType)
        {
            // The flag records whether a checked radio has just been disabled; only then is the
            // given fallback radio checked, so an enabled choice stays as it is.
            Boolean before = false;
            if (!this.rdoCompareConditionTypeEqual.Enabled && this.rdoCompareConditionTypeEqual.BoolValue == true)
            {
                this.rdoCompareConditionTypeEqual.BoolValue = false;
                before = true;
            }
            if (!this.rdoCompareConditionTypeNotEqual.Enabled && this.rdoCompareConditionTypeNotEqual.BoolValue == true)
            {
                this.rdoCompareConditionTypeNotEqual.BoolValue = false;
                before = true;
            }
            if (!this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled && this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue == true)
            {
                this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue = false;
                before = true;
            }
            if (!this.rdoCompareConditionTypeGreaterThan.Enabled && this.rdoCompareConditionTypeGreaterThan.BoolValue == true)
            {
                this.rdoCompareConditionTypeGreaterThan.BoolValue = false;
                before = true;
            }
            if (!this.rdoCompareConditionTypeLessThanOrEqual.Enabled && this.rdoCompareConditionTypeLessThanOrEqual.BoolValue == true)
            {
                this.rdoCompareConditionTypeLessThanOrEqual.BoolValue = false;
                before = true;
            }
            if (!this.rdoCompareConditionTypeLessThan.Enabled && this.rdoCompareConditionTypeLessThan.BoolValue == true)
            {
                this.rdoCompareConditionTypeLessThan.BoolValue = false;
                before = true;
            }
            if (!this.rdoCompareConditionTypeValueChanged.Enabled && this.rdoCompareConditionTypeValueChanged.BoolValue == true)
            {
                this.rdoCompareConditionTypeValueChanged.BoolValue = false;
                before = true;
            }
            if (before)
            {
                // For example, switching from Int with GreaterThan checked to Bit clears
                // GreaterThan and checks Equal.
                rdoCompareConditionType.BoolValue = true;
            }
        }

        /// <summary>
        /// コントロールのラベル再描画
        /// </summary>
        /// <param name="sender">
        /// 呼び出し元オブジェクト
        /// </param>
        private void RedrawLabels(System.Object sender)
        {
            // txtDeviceStart → グループ名称
            if (sender == this.txtDeviceStart)
            {
                // The scale transform caption follows the start device text; an empty start sets
                // the name to null.
                if (!String.IsNullOrEmpty(this.txtDeviceStart.Text))
                {
                    this.ctrlScaleTransform.ScaleTransformName =
                        String.Format(Resources.DeviceStartNameFormat, this.txtDeviceStart.Text);
                }
                else
                {
                    this.ctrlScaleTransform.ScaleTransformName = null;
                }
            }
        }

        /// <summary>
        /// インフォメーションの再描画
        /// </summary>
        private void RedrawComboList()
        {
            DataManager dataManager = DataManager.GetInstance();

            // アクセスCPU
            SortedList<Int32, String> accessCpuMap = new SortedList<Int32, String>();
            // Two fixed entries use keys Int32.MinValue and Int32.MinValue + 1, below every array
            // index, so they sort ahead of the CPU entries: an empty choice and the add entry.
            accessCpuMap.Add(Int32.MinValue, String.Empty);
            accessCpuMap.Add(Int32.MinValue + 1, Resources.ComboBoxItemAddText);

            AccessCpuData[] accessCpuDataArray = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;

            // Each non-null slot becomes an entry keyed by its array index and titled with index +
            // 1, so slot 0 shows as 1. Null slots leave gaps in the keys.
            for (Int32 loop = 0; loop < accessCpuDataArray.Length; loop++)
            {
                if (accessCpuDataArray[loop] != null)
                {
                    accessCpuMap.Add(loop,
                                     String.Format(Resources.AccessCpuTitleFormat, loop + 1, accessCpuDataArray[loop].StrAccessCpuName));
                }
            }

            this.cmbAccessCpu.DataMap = accessCpuMap;
        }
        #endregion

        #region Event Function

        /// <summary>
        /// アクセスCPU編集ボタン押下時処理
        /// </summary>
        private void btnAccessCpu_Click(System.Object sender, System.EventArgs e)
        {
            using (AccessCpuForm dialog = new AccessCpuForm())
            {
                // The current combo value is the index to edit. Int32.MaxValue instead asks
                // CheckAddAccessCpuSettingCount for a free index and stops with a message when
                // none is left.
                Int32 accessCpuIndex = this.cmbAccessCpu.IntValue;

                if (this.cmbAccessCpu.IntValue == Int32.MaxValue)
                {
                    AppCheckResult checkResult = DataManager.CheckAddAccessCpuSettingCount(out accessCpuIndex);
                    if (checkResult.IsError)
                    {
                        // -- 上限警告
                        checkResult.ShowMessageBox(CLASS_CODE, 0);

                        return;
                    }
                }

                dialog.AccessCpuIndex = accessCpuIndex;
                // Only OK refreshes the list and reselects the index; Cancel leaves the combo and
                // isChanged as they were.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // インフォメーションの更新
                    this.RedrawComboList();

                    // The list is rebuilt before this assignment so a newly added index already
                    // exists in the DataMap.
                    this.cmbAccessCpu.IntValue = accessCpuIndex;
                    isChanged = true;
                }
            }
        }

        /// <summary>
        /// "出力種類"ボタン押下時の処理
        /// </summary>
        private void btnOutputType_Click(object sender, EventArgs e)
        {
            DataType dataType = (DataType)((SByte)this.cmbDataType.IntValue);

            // The output form type of the selected data type picks the editor; a form type other
            // than Bit or Number opens nothing.
            switch (CtrlUtil.GetOutputFormType(dataType))
            {
                // --
                // -- ビット形式の場合
                // --
                case OutputFormType.Bit:
                    // -- 編集部フォームのインスタンスを作成
                    using (OutputTypeBitForm dialog = new OutputTypeBitForm())
                    {
                        // -- 各種フォームに値を渡す
                        dialog.OutputTypeData = this.outputTypeData;

                        // OKボタンが押された場合
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // -- 値を取得する
                            this.isChanged = true;
                            // The dialog's OutputTypeData replaces the form's instance, and the
                            // text is rendered again for the current file type.
                            this.outputTypeData = dialog.OutputTypeData;

                            FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
                            this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType,
                                                                                    this.outputTypeData,
                                                                                    fileTypeData);
                        }
                    }
                    break;

                // --
                // -- 数値型形式の場合
                // --
                case OutputFormType.Number:
                    // -- 編集部フォームのインスタンスを作成
                    using (OutputTypeNumberForm dialog = new OutputTypeNumberForm())
                    {
                        // -- 各種フォームに値を渡す
                        dialog.SettingType = this._settingType;
                        dialog.SettingIndex = this._settingIndex;
                        dialog.DataType = (DataType)((SByte)this.cmbDataType.IntValue);
                        // Scale transform counts only when its control is enabled and holds an
                        // expression, so an expression left over from a numeric type does not
                        // count once a non-numeric type is selected.
                        dialog.IsScaleTransform = this.ctrlScaleTransform.ControlEnabled && !String.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
                        dialog.OutputTypeData = this.outputTypeData;

                        // OKボタンが押された場合
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // -- 値を取得する
                            this.isChanged = true;
                            this.outputTypeData = dialog.OutputTypeData;

                            FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
                            this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType,
                                                                                    this.outputTypeData,
                                                                                    fileTypeData);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region Utility Function

        /// <summary>
        /// イベント条件データ設定処理
        /// </summary>
        /// <param name="eventConditionData">
        /// イベント条件データ
        /// </param>
        /// <returns>
        /// true:正常終了 false:異常終了
        /// </returns>
        private Boolean SetEventConditionData(EventConditionData eventConditionData)
        {
            DataManager dataManager = DataManager.GetInstance();
            Int32 eventConditionDataIndex;

            // Only SettingType.Event stores anything. For any other type the method returns true
            // without writing, and _lastConditionIndex keeps its value.
            switch (this._settingType)
            {
                case SettingType.Event:
                    // -- イベント条件数上限チェック
                    AppCheckResult checkResult = DataManager.CheckAddEventConditionDataCount(this._settingType,
                                                                                             this._settingIndex,
                                                                                             out eventConditionDataIndex);
                    if (checkResult.IsError)
                    {
                        // -- 上限警告
                        checkResult.ShowMessageBox(CLASS_CODE, 0);

                        return false;
                    }
                    // The condition goes into the free slot reported by the count check, and that
                    // slot is remembered for OptimizeEventConditionData and LastConditionIndex.
                    dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[eventConditionDataIndex] = eventConditionData;
                    this._lastConditionIndex = eventConditionDataIndex;
                    break;
            }

            return true;
        }
        #endregion

        #region Public Variables (Properties)
        /// <summary>
        /// 設定種類
        /// </summary>
        public SettingType SettingType
        {
            // Write-only. It must be set before the form loads, because Load, RedrawControls and
            // FormClosing pass _settingType to DataManager.
            set
            {
                this._settingType = value;
            }
        }

        /// <summary>
        /// 設定インデックス
        /// </summary>
        public Int32 SettingIndex
        {
            // Write-only; starts at -1. It selects the setting in DataManager calls and in
            // EventSettingDataArray, so it must be valid before the form loads.
            set
            {
                this._settingIndex = value;
            }
        }

        /// <summary>
        /// 条件インデックス
        /// </summary>
        public Int32 ConditionIndex
        {
            set
            {
                this._conditionIndex = value;
            }
        }

        /// <summary>
        /// 最終追加イベント条件インデックス
        /// </summary>
        public Int32 LastConditionIndex
        {
            // Slot of the last condition stored by SetEventConditionData, or -1 while none has
            // been stored.
            get
            {
                return this._lastConditionIndex;
            }
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// 変更有無
        /// </summary>
        private Boolean isChanged;

        /// <summary>
        /// 設定種類
        /// </summary>
        private SettingType _settingType;

        /// <summary>
        /// 前回のデバイス種類
        /// </summary>
        private DeviceType deviceTypeBk;

        /// <summary>
        /// 前回のスケール変換有無
        /// </summary>
        private Boolean isScaleTransformBk;

        /// <summary>
        /// 設定インデックス
        /// </summary>
        private Int32 _settingIndex = -1;

        /// <summary>
        /// 選択中のイベント条件のインデックス
        /// </summary>
        private Int32 _conditionIndex = -1;

        /// <summary>
        /// 最後に追加したイベント条件のインデックス
        /// </summary>
        private Int32 _lastConditionIndex = -1;

        /// <summary>
        /// Form-level output type settings. They are replaced on load and by the output dialogs,
        /// reset on type and scale changes, and cloned into each generated DeviceData.
        /// </summary>
        private OutputTypeData outputTypeData = new OutputTypeData();

        /// <summary>
        /// Last non-Bit, non-None data type chosen, starting at Int. RedrawControls compares the
        /// selection against it before resetting the output defaults.
        /// </summary>
        private DataType wordDataTypeBk = DataType.Int;
        #endregion
    }
}
