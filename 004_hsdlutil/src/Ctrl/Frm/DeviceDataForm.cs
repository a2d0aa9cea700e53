/*
 * Edits one device-data entry of a setting as a modal dialog, working directly on the array that
 * DataManager returns for the caller-supplied setting type, setting index and entry index. Load
 * opens a DataManager change session, fills the controls from the stored entry (or stores a fresh
 * placeholder), then enables, locks and resizes controls through RedrawControls, RedrawLabels and
 * RedrawButtons. Every edit event goes to DataChanged, which checks device-start and data-type
 * changes against DataManager, reverts a rejected value and then redraws the controls tied to the
 * sender. On OK, FormClosing runs required-field, device-end, high-speed and consistency checks,
 * writes the entry back and commits; on Cancel it asks for confirmation if anything changed and
 * rolls back. Non-negative save-file-name or mail-content indexes switch the dialog into narrower
 * data-type and output-type handling, and label import or release rebuilds the entry and toggles
 * which fields are locked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.UserCtrl;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// デバイスデータフォーム
    /// </summary>
    public partial class DeviceDataForm : DialogForm
    {
        /// <summary>
        /// Class code passed, with sub-code 0, to every error object and message box raised by this
        /// form.
        /// </summary>
        private const ushort CLASS_CODE = 777;

        /// <summary>
        /// Both indexes are set by the caller through write-only properties before the dialog is
        /// shown; Load indexes the device-data array with _deviceDataIndex directly, so the -1
        /// default must not reach it.
        /// </summary>
        private int _settingIndex = -1;
        private int _deviceDataIndex = -1;
        /// <summary>
        /// Set by every edit path and by accepted sub-dialogs; FormClosing uses it to decide
        /// whether Cancel needs a confirmation prompt, and Load clears it after populating the
        /// controls.
        /// </summary>
        private bool isChanged = false;

        /// <summary>
        /// Selects which DataManager setting group the entry belongs to; Report hides the
        /// output-type row and skips the continuity check.
        /// </summary>
        private SettingType _settingType = 0;

        /// <summary>
        /// Output-type settings under edit. Load and RedrawDeviceData take the stored entry's
        /// object, the output-type editor dialogs replace it with their result, and FormClosing and
        /// btnRelease_Click write it back to the entry.
        /// </summary>
        private OutputTypeData outputTypeData = new OutputTypeData();

        /// <summary>
        /// Device kind (word or bit) last seen for the device-start text, so a transition between
        /// kinds can be detected and a suitable data type chosen.
        /// </summary>
        private DeviceType deviceTypeBk = 0;
        /// <summary>
        /// Last data type accepted by DataChanged; a rejected combo change is reverted to this
        /// value.
        /// </summary>
        private DataType dataTypeBk = 0;
        /// <summary>
        /// Last chosen data type that was neither None nor Bit. When the device start switches back
        /// to a word device this type is restored, and a data-type selection that differs from it
        /// resets the output-type defaults. Example: starting at Int, choosing DInt resets defaults
        /// and stores DInt; choosing Bit next resets again but keeps DInt here.
        /// </summary>
        private DataType wordDataTypeBk = DataType.Int;
        /// <summary>
        /// False while Load populates the controls, so DataChanged skips its DataManager checks for
        /// values coming from stored data.
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// Passed to DataManager.CheckChangeDeviceDataType and to the label import so they can
        /// judge the entry in its device context.
        /// </summary>
        private DeviceConditionInfo _deviceConditionInfo = null;

        /// <summary>
        /// Whether a scaling transform was entered at the last check; only a change of this state
        /// resets the output-type defaults.
        /// </summary>
        private bool isScaleTransformBk = false;

        /// <summary>
        /// Device-start text restored when DataChanged rejects a new device; set by Load and
        /// refreshed each time the text box passes validation.
        /// </summary>
        private string deviceStartBk = string.Empty;

        /// <summary>
        /// Kind of entry being edited, taken from the stored entry or, for a new one, from which
        /// index property was set.
        /// </summary>
        private DeviceDataType deviceDataType;

        /// <summary>
        /// Mode switches: any value other than -1 selects save-file-name or mail-content handling;
        /// every branch tests the save-file-name index first, so it wins when both are set.
        /// </summary>
        private int _saveFileNameDataIndex = -1;
        private int _mailContentDataIndex = -1;

        /// <summary>
        /// ラベルデータ取込状況
        /// </summary>
        private LabelRelationType labelRelationType = LabelRelationType.None;

        /// <summary>
        /// コンストラクタ
        /// </summary>           
        public DeviceDataForm()
        {
            // Must run first so the designer-created controls exist before their item names and
            // lists are set.
            InitializeComponent();

            // Item names replace the designer placeholder text; CheckRequired puts them into its
            // required-field messages.
            txtDeviceEnd.ItemName = Properties.Resources.DeviceDataFormTxtDeviceEndItemName;
            txtOutputType.ItemName = Properties.Resources.DeviceDataFormTxtOutputTypeItemName;
            txtNo.ItemName = Properties.Resources.DeviceDataFormTxtNoItemName;
            txtDeviceName.ItemName = Properties.Resources.DeviceDataFormTxtDeviceNameItemName;
            txtSize.ItemName = Properties.Resources.DeviceDataFormTxtSizeItemName;
            txtDeviceStart.ItemName = Properties.Resources.DeviceDataFormTxtDeviceStartItemName;
            ctrlScaleTransform.ItemName = Properties.Resources.DeviceDataFormCtrlScaleTransformItemName;
            cmbAccessCpu.ItemName = Properties.Resources.DeviceDataFormCmbAccessCpuItemName;
            cmbDataType.ItemName = Properties.Resources.DeviceDataFormCmbDataTypeItemName;

            // Length caps for the editable name and device-start text boxes.
            txtDeviceName.MaxLength = 32;
            txtDeviceStart.MaxLength = 16;

            // Full data-type list keyed by enum value, with an empty entry for None; Load narrows
            // it in save-file-name mode and RedrawControls replaces it with the list valid for the
            // typed device.
            SortedList<int, string> sortedList = new SortedList<int, string>();
            sortedList.Add((int)DataType.None, "");
            sortedList.Add((int)DataType.Bit, Properties.Resources.DataTypeBitText);
            sortedList.Add((int)DataType.Int, Properties.Resources.DataTypeIntText);
            sortedList.Add((int)DataType.DInt, Properties.Resources.DataTypeDIntText);
            sortedList.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
            sortedList.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
            sortedList.Add((int)DataType.Real, Properties.Resources.DataTypeRealText);
            sortedList.Add((int)DataType.DReal, Properties.Resources.DataTypeDRealText);
            sortedList.Add((int)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
            sortedList.Add((int)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
            sortedList.Add((int)DataType.String, Properties.Resources.DataTypeStringText);
            sortedList.Add((int)DataType.Binary, Properties.Resources.DataTypeBinaryText);
            this.cmbDataType.DataMap = sortedList;
            // Starts unselected so CheckRequired reports a missing data type until one is chosen.
            this.cmbDataType.IntValue = (int)DataType.None;
        }

        /// <summary>
        /// ロード時の処理
        /// </summary>   
        private void DeviceDataForm_Load(object sender, EventArgs e)
        {
            // Mode-specific setup happens before any control is filled, so the narrowed lists and
            // size limits are in place when stored values are applied.
            if (this._saveFileNameDataIndex != -1)
            {
                // データ型
                SortedList<int, string> sortedList = new SortedList<int, string>();
                // Save-file-name entries only offer Word, DWord, Bcd16, Bcd32 and String besides
                // the empty choice.
                sortedList.Add((int)DataType.None, "");
                sortedList.Add((int)DataType.Word, Properties.Resources.DataTypeWordText);
                sortedList.Add((int)DataType.DWord, Properties.Resources.DataTypeDWordText);
                sortedList.Add((int)DataType.Bcd16, Properties.Resources.DataTypeBcd16Text);
                sortedList.Add((int)DataType.Bcd32, Properties.Resources.DataTypeBcd32Text);
                sortedList.Add((int)DataType.String, Properties.Resources.DataTypeStringText);
                this.cmbDataType.DataMap = sortedList;
                this.cmbDataType.IntValue = (int)DataType.None;

                // データサイズ
                this.txtSize.Max = 1;
                this.txtSize.Max = 16;
                // Size entry is capped at 16 and limited to two typed characters to fit that
                // maximum; the range label text is switched to match.
                this.txtSize.MaxLength = 2;
                this.lblSizeRange.Text = Properties.Resources.DeviceDataFormLblSizeRangeSaveFileNameText;

                // Flags passed into the custom device-start text box for save-file-name entries;
                // in extended-event settings it is also given the monitoring device type.
                this.txtDeviceStart.IsSaveFileNameData = true;

                if (_settingType == SettingType.ExEvent)
                {
                    this.txtDeviceStart.ExEventDeviceType = ExEventDeviceType.Monitoring;
                }
            }
            else if (this._mailContentDataIndex != -1)
            {
                // データサイズ
                this.txtSize.Max = 1;
                this.txtSize.Max = 16;
                this.txtSize.MaxLength = 2;
                this.lblSizeRange.Text = Properties.Resources.DeviceDataFormLblSizeRangeMailContentText;
            }

            // Change session opened before any stored data is touched; FormClosing ends it with
            // Commit on OK or Rollback on Cancel.
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            // The CPU list must be filled before a stored CPU index is assigned to the combo, or
            // the index has no entry to select.
            RedrawComboList();

            DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
            // The entry may be null when the slot is empty, which means a new entry is being
            // created.
            DeviceData deviceData = deviceDataArray[_deviceDataIndex];
            // A stored entry keeps its own kind; an empty slot takes its kind from the mode,
            // defaulting to Condition.
            if (deviceData != null)
            {
                this.deviceDataType = deviceData.DeviceDataType;
            }
            else if ( this._saveFileNameDataIndex != -1)
            {
                this.deviceDataType = DeviceDataType.SaveFileName;
            }
            else if (this._mailContentDataIndex != -1)
            {
                this.deviceDataType = DeviceDataType.MailContent;
            }
            else
            {
                this.deviceDataType = DeviceDataType.Condition;
            }

            if (deviceData == null)
            {
                // The placeholder is written into the array immediately, so later helpers such as
                // RedrawDeviceData and ImportRedrawDeviceData always find a non-null entry at this
                // index.
                deviceData = new DeviceData();
                deviceData.DeviceDataType = this.deviceDataType;
                deviceDataArray[_deviceDataIndex] = deviceData;

                this.cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
                this.txtSize.IntValue = deviceData.ISize;
            }
            else
            {
                // The rename checkbox starts checked whenever the stored name differs from the
                // device-start text, i.e. the user had renamed it.
                this.chkChange.Checked = deviceData.StrDataName != deviceData.StrDeviceStart;
                // Only existing entries get a number from DataManager; a new entry leaves the
                // number box empty.
                this.txtNo.Text = DataManager.GetDeviceDataNoText(_settingType, _settingIndex, _deviceDataIndex);
                this.txtDeviceName.StringValue = deviceData.StrDataName;
                this.txtDeviceStart.StringValue = deviceData.StrDeviceStart;
                this.cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
                this.cmbDataType.IntValue = (int)deviceData.DataType;
                this.txtSize.IntValue = deviceData.ISize;
                this.ctrlScaleTransform.StrScaleTransform = deviceData.StrScaleTransform;

                // Output-type text is formatted per mode: save-file-name and mail-content have
                // their own formatters, other entries also need the setting's file-type data.
                outputTypeData = deviceData.OutputTypeData;
                if (this._saveFileNameDataIndex != -1)
                {
                    this.txtOutputType.Text = DataManager.GetSaveFileNameOutputTypeData(deviceData.DataType, outputTypeData);
                }
                else if (this._mailContentDataIndex != -1)
                {
                    this.txtOutputType.Text = DataManager.GetMailContentOutputTypeData(deviceData.DataType, outputTypeData);
                } 
                else
                {
                    FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                    this.txtOutputType.Text = DataManager.GetOutputTypeData(deviceData.DataType, outputTypeData, fileTypeData);
                }
            }

            // Reapplies all values and sets the label-link lock state, which also decides whether
            // the name field is editable.
            RedrawDeviceData(deviceData);

            // A null sender triggers the full initial redraw, including the one-time shrink for
            // Report settings.
            this.RedrawControls(null);
            // Assigning values above raises change events that set isChanged, so it is cleared
            // only after population is done.
            this.isChanged = false;
            this.isLoaded = true;

            // Baselines for revert handling in DataChanged are taken after all redraws, since
            // RedrawControls may have changed the data-type selection.
            this.dataTypeBk = (DataType)this.cmbDataType.IntValue;
            this.deviceStartBk = this.txtDeviceStart.StringValue;

            OperationModeData operationModeData = DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData;
            // Extended-event mode disables label import and release. This runs after every
            // RedrawButtons call made during Load, so the disabled state holds; RedrawButtons
            // itself would enable the import button.
            if (operationModeData.BExEventMode)
            {
                btnImport.Enabled = false;
                btnRelease.Enabled = false;
            }
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>          
        private void DeviceDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is handled by the dialog result set by the OK or Cancel button; e.Cancel =
            // true below keeps the dialog open.
            Form form = (Form)sender;
            if (form.DialogResult == DialogResult.OK)
            {
                // チェック
                if (!this.CheckRequired())
                {
                    e.Cancel = true;
                    return;
                }

                // 調整
                DataManager dataManager = DataManager.GetInstance();

                // The entry is read again from DataManager rather than kept from Load; if the slot
                // is empty a new object of the recorded kind is built.
                DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
                DeviceData deviceData = deviceDataArray[_deviceDataIndex];
                if (deviceData == null)
                {
                    deviceData = new DeviceData();
                    deviceData.DeviceDataType = this.deviceDataType;
                }

                // Fields are written into the stored object itself before the remaining checks, so
                // a failed check leaves these edits on it until the dialog is later committed or
                // rolled back.
                deviceData.StrDataName = this.txtDeviceName.StringValue;
                deviceData.StrDeviceStart = this.txtDeviceStart.StringValue;
                deviceData.IAccessCpuIndex = this.cmbAccessCpu.IntValue;
                deviceData.DataType = (DataType)this.cmbDataType.IntValue;
                deviceData.ISize = this.txtSize.IntValue;
                deviceData.StrScaleTransform = this.ctrlScaleTransform.StrScaleTransform;
                deviceData.OutputTypeData = outputTypeData;

                // Carries the stored entry's label link onto the object being saved, since no
                // control edits it.
                deviceData.LabelRelationData = deviceDataArray[_deviceDataIndex].LabelRelationData;

                string deviceEnd;
                // DataManager computes the end device from start, type, size and CPU and reports
                // out-of-range results as errors, which keep the dialog open.
                AppCheckResult appCheckResult = DataManager.CheckDeviceEnd(deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex, out deviceEnd);
                if (appCheckResult.IsError)
                {
                    appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }

                // Settings using high-speed collection accept only access CPU index 0 and only
                // devices that pass DataManager.CheckDeviceHighSpeed.
                if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
                {
                    if (this.cmbAccessCpu.IntValue != 0)
                    {
                        AppError appError = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage);
                        appError.ShowMessageBox();
                        e.Cancel = true;
                        return;
                    }

                    appCheckResult = DataManager.CheckDeviceHighSpeed(deviceData.StrDeviceStart);
                    if (appCheckResult.IsError)
                    {
                        appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        e.Cancel = true;
                        return;
                    }
                }

                // The entry must be stored before CheckConsistency, because the continuity check
                // receives only the setting type and index and so has to read the stored array.
                deviceDataArray[_deviceDataIndex] = deviceData;
                DataManager.SetDeviceDataArray(_settingType, _settingIndex, deviceDataArray);

                if (!this.CheckConsistency())
                {
                    e.Cancel = true;
                    return;
                }

                // アプライ
                try
                {
                    // Commit can throw AppException; it is shown and the dialog stays open so the
                    // user can correct input.
                    dataManager.Commit();
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox(CLASS_CODE, 0);
                    e.Cancel = true;
                    return;
                }
            }
            else if (form.DialogResult == DialogResult.Cancel)
            {
                // Unsaved edits need confirmation; declining keeps the dialog open without rolling
                // anything back.
                if (this.isChanged)
                {
                    AppError appError = new CtrlError(GuiIconIdType.Question,CLASS_CODE, 0, Properties.Resources.DialogCancelConfirmMessage);
                    if (appError.ShowMessageBox() != DialogResult.OK)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                // ロールバック
                DataManager dataManager = DataManager.GetInstance();
                // Rollback runs on every confirmed cancel, including when nothing changed, ending
                // the session opened in Load.
                dataManager.Rollback();
            }
        }

        /// <summary>
        /// 必須チェック
        /// </summary>                             
        private bool CheckRequired()
        {
            // All missing fields are collected first so one message lists every problem at once.
            List<AppError> appErrorList = new List<AppError>();

            // The name is only required while it is editable; a read-only name is filled from the
            // device start.
            if (this.txtDeviceName.Enabled && !this.txtDeviceName.ReadOnly && string.IsNullOrEmpty(this.txtDeviceName.Text))
            {
                appErrorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtDeviceName.ItemName));
            }

            // Disabled controls are skipped throughout, so fields hidden by the current data type
            // never block OK.
            if (this.txtDeviceStart.Enabled && string.IsNullOrEmpty(this.txtDeviceStart.Text))
            {
                appErrorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtDeviceStart.ItemName));
            }

            if (this.cmbAccessCpu.Enabled)
            {
                // Both -1 and int.MaxValue count as no CPU selected.
                if (this.cmbAccessCpu.IntValue == -1 || this.cmbAccessCpu.IntValue == int.MaxValue)
                {
                    appErrorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, this.cmbAccessCpu.ItemName));
                }
            }

            if (this.cmbDataType.Enabled && (DataType)this.cmbDataType.IntValue == DataType.None)
            {
                appErrorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, this.cmbDataType.ItemName));
            }

            // Size is enabled only for String and Binary data types, so only those require a size.
            if (this.txtSize.Enabled && string.IsNullOrEmpty(this.txtSize.Text))
            {
                appErrorList.Add(new DataRequiredError(CLASS_CODE, 0, this.txtSize.ItemName));
            }

            // The check result reports an error when the list is non-empty; the message is shown
            // here so callers only react to false.
            AppCheckResult appCheckResult = new AppCheckResult(appErrorList);
            if (appCheckResult.IsError)
            {
                appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 整合性チェック
        /// </summary>   
        private bool CheckConsistency()
        {
            // Only the continuity rule is checked here; it applies to non-Report settings whose
            // device data is flagged continuous by DataManager.
            List<AppError> appErrorList = new List<AppError>();

            // 連続度カウント時のデバイスデータ重複チェック
            if (this._settingType != SettingType.Report && 
                DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
            {
                // A DataManager failure is replaced by a single NotContinuousDeviceError naming
                // the setting type.
                AppCheckResult appCheckResult = DataManager.CheckDeviceContinuous(this._settingType, this._settingIndex);
                if (appCheckResult.IsError)
                {
                    appErrorList.Add(new NotContinuousDeviceError(CLASS_CODE, 0, this._settingType));
                }
            }

            AppCheckResult checkResult = new AppCheckResult(appErrorList);

            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// データ変更時の処理
        /// </summary>                             
        private void DataChanged(Object sender, EventArgs e)
        {
            // During Load no validation runs; values come from stored data and only the redraw and
            // change flag below apply.
            if (this.isLoaded)
            {
                if (sender == txtDeviceStart)
                {
                    // Predicts the data type that the device-start change will lead to, mirroring
                    // the selection in RedrawControls, and validates it before anything is
                    // redrawn.
                    DeviceType type = DataManager.GetDeviceType(this.txtDeviceStart.Text);
                    DataType dataType = (DataType)this.cmbDataType.IntValue;

                    // Entering a word device after a non-word one restores the last word-type
                    // choice; entering a bit device after a non-bit one forces Bit.
                    if (type == DeviceType.Word && deviceTypeBk != DeviceType.Word)
                    {
                        dataType = this.wordDataTypeBk;
                    }
                    if (type == DeviceType.Bit && deviceTypeBk != DeviceType.Bit)
                    {
                        dataType = DataType.Bit;
                    }

                    SortedList<int, string> sortedList = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
                    // If the predicted type is not allowed for this device, the entry at position
                    // 1 of the allowed map is used, i.e. the second-smallest key, skipping the
                    // first.
                    if (!sortedList.ContainsKey((int)dataType) && sortedList.Keys.Count > 1)
                    {
                        dataType = (DataType)sortedList.Keys[1];
                    }

                    // Rejected changes show DataManager's message and restore the previous device
                    // text, skipping the redraw and change flag.
                    DataManagerCheckResult dataManagerCheckResult = DataManager.CheckChangeDeviceDataType(_settingType, _settingIndex, _deviceDataIndex, dataType, this._deviceConditionInfo);
                    if (dataManagerCheckResult.IsError)
                    {
                        dataManagerCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        // Setting Text raises TextChanged again, so this handler runs once more
                        // with the restored device.
                        this.txtDeviceStart.Text = this.deviceStartBk;
                        return;
                    }
                }

                if (sender == cmbDataType)
                {
                    // Only a real change of data type is validated; on rejection the combo returns
                    // to the last accepted type.
                    if ((DataType)this.cmbDataType.IntValue != this.dataTypeBk)
                    {
                        DataManagerCheckResult dataManagerCheckResult = DataManager.CheckChangeDeviceDataType(_settingType, _settingIndex, _deviceDataIndex, (DataType)this.cmbDataType.IntValue, this._deviceConditionInfo);
                        if (dataManagerCheckResult.IsError)
                        {
                            dataManagerCheckResult.ShowMessageBox(CLASS_CODE, 0);
                            this.cmbDataType.IntValue = (int)this.dataTypeBk;
                            return;
                        }
                    }

                    // Reached only when the type is unchanged or passed the check, so the baseline
                    // always holds an accepted type.
                    dataTypeBk = (DataType)this.cmbDataType.IntValue;
                }
            }

            // Every source of change, whether validated or not, redraws its dependent controls and
            // marks the form as edited.
            RedrawControls(sender);
            this.isChanged = true;
        }

        /// <summary>
        /// コントロール入替描画
        /// </summary>                             
        private void RedrawControls(Object sender)
        {
            #region センダーのニルチェック

            // A null sender means a full redraw: each sender-specific section is run in turn, then
            // the remaining sections of this call also run with null.
            if (sender == null)
            {
                RedrawControls(this.chkChange);
                RedrawControls(this.cmbAccessCpu);
                RedrawControls(this.cmbDataType);

                // Report entries outside save-file-name and mail-content mode have no output type,
                // so that row is hidden.
                if (this._settingType == SettingType.Report && this._saveFileNameDataIndex == -1 && this._mailContentDataIndex == -1)
                {
                    this.lblOutputType.Visible = false;
                    this.txtOutputType.Visible = false;
                    this.btnOutputType.Visible = false;

                    // Form and buttons move up by 25 pixels to close the gap; this is done once
                    // per null-sender call, which only Load makes.
                    this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 25);

                    this.btnImport.Location = new System.Drawing.Point(this.btnImport.Location.X, this.btnImport.Location.Y - 25);
                    this.btnRelease.Location = new System.Drawing.Point(this.btnRelease.Location.X, this.btnRelease.Location.Y - 25);
                    this.btnOk.Location = new System.Drawing.Point(this.btnOk.Location.X, this.btnOk.Location.Y - 25);
                    this.btnCancel.Location = new System.Drawing.Point(this.btnCancel.Location.X, this.btnCancel.Location.Y - 25);
                }

                // Buttons and the label-link picture are set from the current link state.
                this.RedrawButtons();
            }

            #endregion

            #region ラベル名被覆時入替

            if (sender == this.chkChange)
            {
                // The name is editable when the rename box is checked or a label link exists;
                // otherwise it mirrors the device-start text.
                if (this.IsDeviceNameChangeEnabled())
                {
                    this.txtDeviceName.ReadOnly = false;
                }
                else
                {
                    this.txtDeviceName.ReadOnly = true;
                    this.txtDeviceName.Text = txtDeviceStart.Text;
                }
            }

            #endregion

            #region CPU アクセス設定ボタン表示制御

            if (sender == this.cmbAccessCpu)
            {
                int index = this.cmbAccessCpu.IntValue;
                // The CPU settings button is disabled only while the combo reports -1.
                if (index == -1)
                {
                    this.btnAccessCpu.Enabled = false;
                }
                else
                {
                    this.btnAccessCpu.Enabled = true;
                }
            }

            #endregion

            #region デバイスデータ型表示制御

            if (sender == cmbDataType)
            {
                DataType dataType = (DataType)this.cmbDataType.IntValue;

                #region データサイズの表示制御

                // Size is editable only for String and Binary; other types have a fixed size.
                switch (dataType)
                {
                    case DataType.String:
                    case DataType.Binary:
                        this.txtSize.Enabled = true;
                        break;
                    default:
                        this.txtSize.Enabled = false;
                        break;
                }

                #endregion

                #region スケーリング変換の表示制御

                // Scaling transform applies only to the numeric word types listed here.
                switch (dataType)
                {
                    case DataType.Int:
                    case DataType.DInt:
                    case DataType.Word:
                    case DataType.DWord:
                    case DataType.Real:
                    case DataType.DReal:
                    case DataType.Bcd16:
                    case DataType.Bcd32:
                        this.ctrlScaleTransform.ControlEnabled = true;
                        break;
                    default:
                        this.ctrlScaleTransform.ControlEnabled = false;
                        break;
                }

                #endregion

                #region 出力型表示制御

                // Save-file-name mode offers no output type for None or String.
                if (this._saveFileNameDataIndex != -1)
                {
                    switch (dataType)
                    {
                        case DataType.None:
                        case DataType.String:
                            this.txtOutputType.Text = string.Empty;
                            this.btnOutputType.Enabled = false;
                            break;
                        default:
                            this.txtOutputType.Text = DataManager.GetSaveFileNameOutputTypeData(dataType, outputTypeData);
                            this.btnOutputType.Enabled = true;
                            break;
                    }
                }
                else if (this._mailContentDataIndex != -1)
                {
                    // Mail-content mode offers an output type whenever CtrlUtil reports an output
                    // form for the type.
                    if (CtrlUtil.GetOutputFormType(dataType) == OutputFormType.None)
                    {
                        this.txtOutputType.Text = string.Empty;
                        this.btnOutputType.Enabled = false;
                    }
                    else
                    {
                        this.txtOutputType.Text = DataManager.GetMailContentOutputTypeData(dataType, outputTypeData);
                        this.btnOutputType.Enabled = true;
                    }
                }
                else
                {
                    FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                    // Other entries also drop the output type for None or Bit unless the setting's
                    // file type is CSV.
                    if (CtrlUtil.GetOutputFormType(dataType) == OutputFormType.None || ((dataType == DataType.None || dataType == DataType.Bit) && !fileTypeData.BCsv))
                    {
                        this.txtOutputType.Text = string.Empty;
                        this.btnOutputType.Enabled = false;
                    }
                    else
                    {
                        this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                        this.btnOutputType.Enabled = true;
                    }
                }

                #endregion

                // Whether a scaling transform is entered affects the binary output defaults set
                // below.
                bool isScaleTransform = !string.IsNullOrEmpty(ctrlScaleTransform.StrScaleTransform);

                // デフォルトのデータ型から変更になったタイミングで設定
                if ((DataType)this.cmbDataType.IntValue != this.wordDataTypeBk)
                {
                    // Choosing any type other than the last word type resets the CSV and binary
                    // output defaults for that type and reformats the output text for the current
                    // mode.
                    DataManager.SetNumberCsvOutputTypeInit(outputTypeData, (DataType)this.cmbDataType.IntValue);
                    DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, isScaleTransform, (DataType)this.cmbDataType.IntValue);

                    if (this._saveFileNameDataIndex != -1)
                    {
                        this.txtOutputType.Text = DataManager.GetSaveFileNameOutputTypeData(dataType, outputTypeData);
                    }
                    else if (this._mailContentDataIndex != -1)
                    {
                        this.txtOutputType.Text = DataManager.GetMailContentOutputTypeData(dataType, outputTypeData);
                    }
                    else
                    {
                        FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                        this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                    }
                }

                // Remembers the choice as the last word type unless it is None or Bit.
                if ((DataType)this.cmbDataType.IntValue != DataType.None && (DataType)this.cmbDataType.IntValue != DataType.Bit)
                {
                    this.wordDataTypeBk = (DataType)this.cmbDataType.IntValue;
                }
            }

            #endregion

            #region スケーリング変換 変更時処理

            if (sender == this.ctrlScaleTransform)
            {
                // スケーリング変換入力状態
                bool isScaleTransform = !string.IsNullOrEmpty(ctrlScaleTransform.StrScaleTransform);

                // 入力状態が変更されていたら、データ型のデフォルト値で出力型情報を更新
                if (isScaleTransform != this.isScaleTransformBk)
                {
                    // Only a switch between having and not having a scaling transform resets
                    // output defaults; editing an existing transform does not.
                    DataManager.SetNumberCsvOutputTypeInit(outputTypeData, (DataType)this.cmbDataType.IntValue);
                    DataManager.SetNumberBinaryOutputTypeInit(outputTypeData, isScaleTransform, (DataType)this.cmbDataType.IntValue);

                    DataType dataType = (DataType)this.cmbDataType.IntValue;
                    if (this._saveFileNameDataIndex != -1)
                    {
                        this.txtOutputType.Text = DataManager.GetSaveFileNameOutputTypeData(dataType, outputTypeData);
                    }
                    else if (this._mailContentDataIndex != -1)
                    {
                        this.txtOutputType.Text = DataManager.GetMailContentOutputTypeData(dataType, outputTypeData);
                    }
                    else
                    {
                        FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                        this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                    }
                }

                // The baseline is updated after the reset so the next change is compared against
                // the new state.
                if (isScaleTransform != this.isScaleTransformBk)
                {
                    this.isScaleTransformBk = isScaleTransform;
                }
            }

            #endregion

            #region デバイスデータ終了 表示更新処理

            // Any change to start, CPU, type or size recomputes the end device shown in the
            // read-only field.
            if ((sender == this.txtDeviceStart) || (sender == this.cmbAccessCpu) || (sender == this.cmbDataType) || (sender == this.txtSize))
            {
                txtDeviceEnd.Text = DataManager.GetDeviceEnd(this.txtDeviceStart.StringValue, (DataType)this.cmbDataType.IntValue, this.txtSize.IntValue, this.cmbAccessCpu.IntValue);
            }

            #endregion

            #region デバイス先頭 入力時処理

            if (sender == this.txtDeviceStart)
            {
                // Only recognised devices change the data-type list; an unrecognised device leaves
                // the list and selection as they were.
                DeviceType type = DataManager.GetDeviceType(this.txtDeviceStart.Text);
                if (type != DeviceType.None)
                {
                    DataType dataType = (DataType)this.cmbDataType.IntValue;
                    // Same transition rule as in DataChanged, but here the device kind baseline is
                    // also updated.
                    if (type == DeviceType.Word && deviceTypeBk != DeviceType.Word)
                    {
                        deviceTypeBk = type;
                        dataType = this.wordDataTypeBk;
                    }
                    if (type == DeviceType.Bit && deviceTypeBk != DeviceType.Bit)
                    {
                        deviceTypeBk = type;
                        dataType = DataType.Bit;
                    }

                    SortedList<int, string> sortedList = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
                    // Save-file-name entries remove the types not offered in that mode from the
                    // device's allowed list.
                    if (this._saveFileNameDataIndex != -1)
                    {
                        sortedList.Remove((int)DataType.Bit);
                        sortedList.Remove((int)DataType.Int);
                        sortedList.Remove((int)DataType.DInt);
                        sortedList.Remove((int)DataType.Real);
                        sortedList.Remove((int)DataType.DReal);
                        sortedList.Remove((int)DataType.Binary);
                    }
                    this.cmbDataType.DataMap = sortedList;

                    // The predicted type is kept if allowed, otherwise the entry at position 1 of
                    // the map is selected; with only one entry the previous value is left as is.
                    if (sortedList.ContainsKey((int)dataType))
                    {
                        this.cmbDataType.IntValue = (int)dataType;
                    }
                    else if (sortedList.Keys.Count > 1)
                    {
                        this.cmbDataType.IntValue = sortedList.Keys[1];
                    }
                }
            }

            #endregion

            #region ラベル表示

            // Labels run for every sender, including null, so the name, end device and scaling
            // title stay in step.
            this.RedrawLabels(sender);

            #endregion
        }

        /// <summary>
        /// ラベル表示描画
        /// </summary>                             
        private void RedrawLabels(Object sender)
        {
            // Name mirroring and scaling title depend on whether the name is currently
            // user-editable.
            bool isDeviceNameChangeEnabled = this.IsDeviceNameChangeEnabled();

            if (sender == this.txtDeviceStart && !isDeviceNameChangeEnabled)
            {
                // A non-editable name follows the device start in upper case.
                txtDeviceName.Text = txtDeviceStart.Text.ToUpper();
            }

            DataType dataType = (DataType)this.cmbDataType.IntValue;
            int accessCpuIndex = this.cmbAccessCpu.IntValue;
            // The end device is recomputed only with a data type chosen and a CPU index from 0 to
            // 63; otherwise the previous text stays. A null result clears the field.
            if ((dataType != DataType.None) && accessCpuIndex < 64 && accessCpuIndex >= 0)
            {

                // デバイスデータ終了 表示更新処理
                string value = DataManager.GetDeviceEnd(this.txtDeviceStart.Text, dataType, this.txtSize.IntValue, accessCpuIndex);
                if (value == null)
                {
                    value = "";
                }
                this.txtDeviceEnd.Text = value;
            }

            // Scaling-transform title uses number and name when a name exists, falls back to the
            // device start, and is cleared when both are empty.
            if (sender == this.txtDeviceName || sender == this.txtDeviceStart)
            {
                if (!string.IsNullOrEmpty(txtDeviceName.Text))
                {
                    string strScaleTransformName = string.Format(Properties.Resources.DeviceDataTitleFormat, txtNo.Text, txtDeviceName.Text);
                    ctrlScaleTransform.ScaleTransformName = strScaleTransformName;
                }
                else if (!string.IsNullOrEmpty(txtDeviceStart.Text))
                {
                    ctrlScaleTransform.ScaleTransformName = string.Format(Properties.Resources.DeviceStartNameFormat, this.txtDeviceStart.Text);
                }
                else
                {
                    ctrlScaleTransform.ScaleTransformName = null;
                }
            }
        }

        /// <summary>
        /// CPU アクセス設定追加ボタンクリック時の処理
        /// </summary>                             
        private void btnAccessCpu_Click(object sender, EventArgs e)
        {
            // Opens the CPU access settings editor for the selected index.
            using (AccessCpuForm form = new AccessCpuForm())
            {
                int index = this.cmbAccessCpu.IntValue;
                // When the combo reports int.MaxValue, DataManager supplies the index to edit and
                // may refuse when no more CPU settings can be added.
                if (this.cmbAccessCpu.IntValue == int.MaxValue)
                {
                    AppCheckResult appCheckResult = DataManager.CheckAddAccessCpuSettingCount(out index);
                    if (appCheckResult.IsError)
                    {
                        appCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        return;
                    }
                }
                form.AccessCpuIndex = index;

                // The list is rebuilt before selecting the index so a newly created CPU entry
                // exists in the combo.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.RedrawComboList();

                    this.cmbAccessCpu.IntValue = index;
                    this.isChanged = true;
                }
            }
        }

        /// <summary>
        /// 出力型ボタンクリック時の処理
        /// </summary>                             
        private void btnOutputType_Click(object sender, EventArgs e)
        {
            // The editor dialog depends on the mode and, outside save-file-name mode, on the
            // output form of the data type; a cancelled editor leaves the current settings
            // untouched.
            DataType dataType = (DataType)this.cmbDataType.IntValue;

            if (this._saveFileNameDataIndex != -1)
            {
                using (OutputTypeSaveFileNameForm form = new OutputTypeSaveFileNameForm())
                {
                    form.OutputTypeData = outputTypeData;

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.isChanged = true;

                        outputTypeData = form.OutputTypeData;
                        this.txtOutputType.Text = DataManager.GetSaveFileNameOutputTypeData(dataType, outputTypeData);
                    }
                }
            }
            else if (this._mailContentDataIndex != -1)
            {
                OutputFormType outputFormType = CtrlUtil.GetOutputFormType(dataType);
                switch (outputFormType)
                {
                    case OutputFormType.Bit:
                        using (OutputTypeMailContentBitForm form = new OutputTypeMailContentBitForm())
                        {
                            form.OutputTypeData = outputTypeData;

                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                this.isChanged = true;

                                outputTypeData = form.OutputTypeData;
                                this.txtOutputType.Text = DataManager.GetMailContentOutputTypeData(dataType, outputTypeData);
                            }
                        }
                        break;
                    case OutputFormType.Number:
                        using (OutputTypeMailContentForm form = new OutputTypeMailContentForm())
                        {
                            form.DataType = (DataType)this.cmbDataType.IntValue;
                            // Scaling counts only when the transform control is enabled for this
                            // type and has text.
                            form.IsScaleTransform = this.ctrlScaleTransform.ControlEnabled && !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
                            form.OutputTypeData = outputTypeData;

                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                this.isChanged = true;

                                outputTypeData = form.OutputTypeData;
                                this.txtOutputType.Text = DataManager.GetMailContentOutputTypeData(dataType, outputTypeData);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Types without a Bit or Number output form open no editor.
                OutputFormType outputFormType = CtrlUtil.GetOutputFormType(dataType);
                switch (outputFormType)
                {
                    case OutputFormType.Bit:
                        using (OutputTypeBitForm form = new OutputTypeBitForm())
                        {
                            form.OutputTypeData = outputTypeData;

                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                this.isChanged = true;

                                outputTypeData = form.OutputTypeData;
                                FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                                this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                            }
                        }
                        break;
                    case OutputFormType.Number:
                        using (OutputTypeNumberForm form = new OutputTypeNumberForm())
                        {
                            form.SettingType = this._settingType;
                            form.SettingIndex = this._settingIndex;
                            form.DataType = (DataType)this.cmbDataType.IntValue;
                            form.IsScaleTransform = this.ctrlScaleTransform.ControlEnabled && !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
                            form.OutputTypeData = outputTypeData;

                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                this.isChanged = true;

                                outputTypeData = form.OutputTypeData;
                                FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                                this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType, outputTypeData, fileTypeData);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// CPU アクセス設定リスト再描画
        /// </summary>                                
        private void RedrawComboList()
        {
            DataManager dataManager = DataManager.GetInstance();

            // Negative keys sort first, so the empty entry and, outside extended-event mode, the
            // add entry lead the list before real CPU indexes.
            SortedList<int, string> sortedList = new SortedList<int, string>();
            sortedList.Add(int.MinValue, "");
            OperationModeData operationModeData = DataManager.GetInstance().SettingData.SystemSettingData.OperationModeData;
            if (!operationModeData.BExEventMode)
            {
                sortedList.Add(int.MinValue + 1, Properties.Resources.ComboBoxItemAddText);
            }
            AccessCpuData[] accessCpuDataArray = GalleRex.QD81DL96.HSDLUtil.Data.Common.DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;

            // Each non-null CPU setting is listed under its array index with a one-based number;
            // for example index 2 shows number 3, and empty slots are left out.
            for (int n = 0; n < accessCpuDataArray.Length; n++)
            {
                if (accessCpuDataArray[n] != null)
                {
                    sortedList.Add(n, string.Format(Properties.Resources.AccessCpuTitleFormat, n + 1, accessCpuDataArray[n].StrAccessCpuName));
                }
            }
            this.cmbAccessCpu.DataMap = sortedList;
        }

        /// <summary>
        /// デバイス先頭の Validated イベントの処理
        /// </summary>        
        private void txtDeviceStart_Validated(object sender, EventArgs e)
        {
            // 入力前の値の更新（データ型チェックで NG 時に元に戻すため）
            this.deviceStartBk = this.txtDeviceStart.Text;
        }

        /// <summary>
        /// ラベル情報取込 クリック時の処理
        /// </summary>
        private void btnImport_Click(object sender, System.EventArgs e)
        {
            // Shows a wait cursor while importing; the finally block restores it on every exit
            // path.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                SettingType settingType = this._settingType;
                int settingIndex = this._settingIndex;
                DeviceDataType deviceDataType = this.deviceDataType;
                int deviceDataIndex = this._deviceDataIndex;
                List<DeviceData> deviceDataList;
                // The import dialog receives the entry's context and returns the device data it
                // produced; false means nothing should be applied.
                bool result = LabelManager.MenuImportLabel(this, settingType, settingIndex, LabelRelationType.None, -1, deviceDataType, deviceDataIndex, this._deviceConditionInfo, out deviceDataList);
                // Runs even when the import returns false, so a link dropped during the import
                // dialog is reflected on the form.
                this.ImportRedrawDeviceData();
                if (!result)
                {
                    return;
                }

                // Only the first imported entry is used and it replaces the stored slot for this
                // dialog.
                if (deviceDataList.Count > 0)
                {
                    DeviceData deviceData = deviceDataList[0];

                    DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(settingType, settingIndex);
                    deviceDataArray[deviceDataIndex] = deviceData;

                    // The rename state is recomputed only for an unlinked entry; a linked one
                    // locks the checkbox instead.
                    if (deviceData.LabelRelationData.LabelRelationType == LabelRelationType.None)
                    {
                        this.chkChange.BoolValue = deviceData.StrDataName != deviceData.StrDeviceStart;
                    }
                    this.RedrawDeviceData(deviceData);

                    this.isChanged = true;

                    this.RedrawButtons();
                }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// デバイスデータ情報 ラベル情報取込時再描画処理
        /// </summary>
        private void ImportRedrawDeviceData()
        {
            SettingType settingType = this._settingType;
            int settingIndex = this._settingIndex;
            int deviceDataIndex = this._deviceDataIndex;
            // Guards against an unset entry index before reading the array.
            if (deviceDataIndex != -1)
            {
                DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(settingType, settingIndex);
                DeviceData deviceData = deviceDataArray[deviceDataIndex];

                // ラベル紐校判定
                if (this.labelRelationType != LabelRelationType.None && deviceData.LabelRelationData.LabelRelationType == LabelRelationType.None)
                {
                    // If the form showed a linked entry that is now unlinked in storage, the name
                    // typed on the form is kept on the entry and the controls are redrawn
                    // unlinked.
                    deviceData.StrDataName = this.txtDeviceName.StringValue;
                    this.chkChange.BoolValue = deviceData.StrDataName != deviceData.StrDeviceStart;

                    this.RedrawDeviceData(deviceData);
                }
            }
        }

        /// <summary>
        /// ラベル連携解除 クリック時の処理
        /// </summary>
        private void btnRelease_Click(object sender, System.EventArgs e)
        {
            // アラート確認
            AppError appError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.ReleaseConfirmMessage);
            // Release happens only after the user confirms the prompt.
            DialogResult res = appError.ShowMessageBox();
            if (res != DialogResult.OK)
            {
                return;
            }

            // データ取得
            DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
            DeviceData deviceData = deviceDataArray[this._deviceDataIndex];

            // 変更
            deviceData.LabelRelationData = new LabelRelationData();
            // The entry gets a fresh link object and keeps the name, scaling transform and output
            // settings currently shown on the form.
            deviceData.StrDataName = this.txtDeviceName.StringValue;
            this.chkChange.BoolValue = deviceData.StrDataName != deviceData.StrDeviceStart;
            deviceData.StrScaleTransform = this.ctrlScaleTransform.StrScaleTransform;
            deviceData.OutputTypeData = outputTypeData;

            // Redrawing reads the link type from the fresh link object to decide which fields
            // unlock.
            this.RedrawDeviceData(deviceData);

            this.isChanged = true;

            this.RedrawButtons();
        }

        /// <summary>
        /// デバイスデータ情報 再描画処理
        /// </summary>
        /// <param name="deviceData">デバイスデータ情報</param>
        private void RedrawDeviceData(DeviceData deviceData)
        {
            // Stored first because IsDeviceNameChangeEnabled and RedrawButtons below read it.
            this.labelRelationType = deviceData.LabelRelationData.LabelRelationType;

            this.txtDeviceName.StringValue = deviceData.StrDataName;
            this.txtDeviceStart.StringValue = deviceData.StrDeviceStart;
            this.cmbAccessCpu.IntValue = deviceData.IAccessCpuIndex;
            this.cmbDataType.IntValue = (int)deviceData.DataType;
            this.txtSize.IntValue = deviceData.ISize;
            this.ctrlScaleTransform.StrScaleTransform = deviceData.StrScaleTransform;
            outputTypeData = deviceData.OutputTypeData;
            // Output text is formatted with the file-type based formatter here for every mode.
            FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
            this.txtOutputType.Text = DataManager.GetOutputTypeData(deviceData.DataType, outputTypeData, fileTypeData);

            // ラベル紐校判定
            if (deviceData.LabelRelationData.LabelRelationType != LabelRelationType.None)
            {
                // Linked entries lock device, CPU, type and size; only the name and scaling
                // transform stay editable, and the rename box is disabled.
                this.chkChange.Enabled = false;
                
                this.txtDeviceName.ReadOnly = false;
                this.txtDeviceStart.ReadOnly = true;
                this.cmbAccessCpu.ReadOnly = true;
                this.cmbDataType.ReadOnly = true;
                this.txtSize.ReadOnly = true;
                this.ctrlScaleTransform.ReadOnly = false;
            }
            else
            {
                this.chkChange.Enabled = true;
                // Unlinked entries re-derive name editability from the rename checkbox before
                // unlocking the other fields.
                this.RedrawControls(chkChange);
                this.txtDeviceStart.ReadOnly = false;
                this.cmbAccessCpu.ReadOnly = false;
                this.cmbDataType.ReadOnly = false;
                this.txtSize.ReadOnly = false;
                this.ctrlScaleTransform.ReadOnly = false;
            }

            // ラベル表示を再描画
            this.RedrawLabels(txtDeviceStart);

            // Label redraw runs as if the device start had changed, then buttons follow the link
            // state.
            this.RedrawButtons();
        }

        /// <summary>
        /// ボタン描画
        /// </summary>                                
        private void RedrawButtons()
        {
            // Import stays available in both states; release and the label picture apply only to
            // linked entries, and the CPU settings button is disabled while linked.
            if (this.labelRelationType != LabelRelationType.None)
            {
                this.btnImport.Enabled = true;
                this.btnRelease.Enabled = true;
                this.btnAccessCpu.Enabled = false;
                // データ型再描画(プリアラート事項89対応によるラベル紐付け設定での誤った表示を解消するため) Start
                this.RedrawControls(this.cmbDataType); 
                // データ型再描画(プリアラート事項89対応によるラベル紐付け設定での誤った表示を解消するため) End
                this.picLabel.Visible = true;
            }
            else
            {
                this.btnImport.Enabled = true;
                this.btnRelease.Enabled = false;
                // Unlinked entries re-derive the CPU button state from the combo selection.
                this.RedrawControls(this.cmbAccessCpu);
                this.RedrawControls(this.cmbDataType);
                this.picLabel.Visible = false;
            }
        }

        /// <summary>
        /// デバイス名変更可判定
        /// </summary>
        /// <returns>デバイス名変更可/不可</returns>
        private bool IsDeviceNameChangeEnabled()
        {
            // データ名変更チェックボックスチェック時
            if (this.chkChange.BoolValue)
            {
                // Renaming is allowed when the rename box is checked or the entry is label-linked.
                return true;
            }

            // ラベル連携時
            if (this.labelRelationType != LabelRelationType.None)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 設定種別 Setter
        /// </summary>                
        public SettingType SettingType
        {
            // Write-only; must be set before showing the dialog because Load reads it.
            set { this._settingType = value; }
        }

        /// <summary>
        /// 設定インデックス Setter
        /// </summary>                
        public int SettingIndex
        {
            // Setting index within the setting type; set before showing the dialog.
            set { this._settingIndex = value; }
        }

        /// <summary>
        /// デバイスデータインデックス Setter
        /// </summary>                
        public int DeviceDataIndex
        {
            // Slot in the device-data array to edit; must be a valid index before Load runs.
            set { this._deviceDataIndex = value; }
        }

        /// <summary>
        /// デバイス連続時情報 Setter
        /// </summary>                
        public DeviceConditionInfo DeviceConditionInfo
        {
            // Optional context forwarded to data-type checks and label import.
            set { this._deviceConditionInfo = value; }
        }

        public int SaveFileNameDataIndex
        {
            // Any value other than -1 switches the dialog to save-file-name handling.
            set { this._saveFileNameDataIndex = value; }
        }

        public int MailContentDataIndex
        {
            // Any value other than -1 switches the dialog to mail-content handling unless
            // save-file-name mode is also set.
            set { this._mailContentDataIndex = value; }
        }

    }
}
