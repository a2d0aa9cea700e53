/*
 * Dialog that edits one comparison condition of an event setting: the watched device (start,
 * access CPU, data type, element count, scale transform, output type), the comparison operator,
 * the observed value and the optional restored value. Load opens a change session on the
 * DataManager singleton with StartChange and fills the controls from the EventConditionCompareData
 * found through the four indices. FormClosing either validates, writes back and calls Commit, or
 * asks for confirmation and calls Rollback. DataChanged is wired to most inputs. It guards
 * data-type changes against DataManager rules and then hands off to RedrawControls, which cascades
 * enabling, visibility and output-type updates. The import and release handlers share the
 * labelRelationType, outputTypeData and isChanged fields with this code.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>デバイス条件（比較）フォーム</summary>
	public partial class EventConditionCompareForm : DialogForm
	{
		/// <summary>このクラスのコードを指定します。</summary>
		private const ushort CLASS_CODE = 777;

		/// <summary>変更フラグ</summary>
		private bool isChanged = false;

		/// <summary>設定種別</summary>
		private SettingType _settingType;

		/// <summary>設定インデックス</summary>
		private int _settingIndex = -1;

		/// <summary>イベント条件設定インデックス</summary>
		private int _eventConditionIndex = -1;

		/// <summary>条件設定インデックス</summary>
		private int _conditionIndex = -1;

		/// <summary>出力形式バックアップ</summary>
		private OutputTypeData outputTypeData = new OutputTypeData();

		/// <summary>デバイス種別バックアップ</summary>
		private DeviceType deviceTypeBk;

		/// <summary>データ型バックアップ</summary>
		private DataType dataTypeBk;

		/// <summary>データ型バックアップ</summary>
		private DataType wordDataTypeBk = DataType.Int;

		/// <summary>ロード完了フラグ</summary>
		private bool isLoaded = false;

		/// <summary>デバイス始点バックアップ</summary>
		private string deviceStartBk = string.Empty;

		/// <summary>スケール変換有無バックアップ</summary>
		private bool isScaleTransformBk = false;

		/// <summary>ラベル関係設定種別</summary>
		private LabelRelationType labelRelationType = LabelRelationType.None;

		/// <summary>設定種別</summary>
		public SettingType SettingType
		{
			// Write-only. It must be assigned before the form loads, because Load,
			// GetEventConditionCompareData and SetEventConditionCompareData use it to choose the
			// settings branch; only SettingType.Event is resolved.
			set { this._settingType = value; }
		}

		/// <summary>設定インデックス</summary>
		public int SettingIndex
		{
			// Write-only index into the setting array. It stays -1 unless the caller sets it
			// before showing the form.
			set { this._settingIndex = value; }
		}

		/// <summary>イベント条件設定インデックス</summary>
		public int EventConditionIndex
		{
			// Write-only index into EventConditionDataArray of the selected event setting.
			set { this._eventConditionIndex = value; }
		}

		/// <summary>条件設定インデックス</summary>
		public int ConditionIndex
		{
			// Write-only index into ConditionCompareDataArray. RedrawControls also shows it in the
			// title as a 1-based number when it is 0 or more.
			set { this._conditionIndex = value; }
		}

		/// <summary>デバイス条件（比較）（コンストラクタ）</summary>
		public EventConditionCompareForm()
		{
			// Creates every control first, so all the property assignments below have objects to
			// work on.
			InitializeComponent();

			// Replaces the shared placeholder ItemName set by the designer with a per-field name.
			// CheckRequired passes ItemName into its error messages.
			this.txtRestoredValue.ItemName
				= Resources.EventConditionCompareFormTxtRestoredValueItemName;
			this.cmbObservedBitValueType.ItemName
				= Resources.EventConditionCompareFormCmbObservedBitValueTypeItemName;
			this.txtObservedValue.ItemName
				= Resources.EventConditionCompareFormTxtObservedValueItemName;
			this.txtNo.ItemName
				= Resources.EventConditionCompareFormTxtNoItemName;
			this.cmbDataType.ItemName
				= Resources.EventConditionCompareFormCmbDataTypeItemName;
			this.cmbAccessCpu.ItemName
				= Resources.EventConditionCompareFormCmbAccessCpuItemName;
			this.txtSize.ItemName
				= Resources.EventConditionCompareFormTxtSizeItemName;
			this.txtDeviceStart.ItemName
				= Resources.EventConditionCompareFormTxtDeviceStartItemName;
			this.txtDeviceEnd.ItemName
				= Resources.EventConditionCompareFormTxtDeviceEndItemName;
			this.txtOutputType.ItemName
				= Resources.EventConditionCompareFormTxtOutputTypeItemName;
			this.ctrlScaleTransform.ItemName
				= Resources.EventConditionCompareFormCtrlScaleTransformItemName;
			this.txtDeviceName.ItemName
				= Resources.EventConditionCompareFormTxtDeviceNameItemName;

			// Device start, observed value and restored value are limited to 16 characters; the
			// device name is limited to 32.
			this.txtDeviceStart.MaxLength = 16;
			this.txtObservedValue.MaxLength = 16;
			this.txtRestoredValue.MaxLength = 16;
			this.txtDeviceName.MaxLength = 32;

			// Keys are the enum values cast through sbyte, and None maps to an empty entry. This
			// full list is used until a device start is entered, at which point RedrawControls
			// replaces it with the map DataManager gives for that device.
			SortedList<int, string> dataMap = new SortedList<int, string>();
			dataMap.Add((sbyte)DataType.None, "");
			dataMap.Add((sbyte)DataType.Bit, Resources.DataTypeBitText);
			dataMap.Add((sbyte)DataType.Int, Resources.DataTypeIntText);
			dataMap.Add((sbyte)DataType.DInt, Resources.DataTypeDIntText);
			dataMap.Add((sbyte)DataType.Word, Resources.DataTypeWordText);
			dataMap.Add((sbyte)DataType.DWord, Resources.DataTypeDWordText);
			dataMap.Add((sbyte)DataType.Real, Resources.DataTypeRealText);
			dataMap.Add((sbyte)DataType.DReal, Resources.DataTypeDRealText);
			dataMap.Add((sbyte)DataType.Bcd16, Resources.DataTypeBcd16Text);
			dataMap.Add((sbyte)DataType.Bcd32, Resources.DataTypeBcd32Text);
			dataMap.Add((sbyte)DataType.String, Resources.DataTypeStringText);
			this.cmbDataType.DataMap = dataMap;

			// Starting at None makes CheckRequired report the data type until the user picks a
			// real one.
			this.cmbDataType.IntValue = (sbyte)DataType.None;

			// None is the not-chosen state that CheckRequired rejects while the bit combo is
			// shown.
			SortedList<int, string> bitValueTypeMap = new SortedList<int, string>();
			bitValueTypeMap.Add((int)BitValueType.None, Resources.BitValueTypeNoneText);
			bitValueTypeMap.Add((int)BitValueType.On, Resources.BitValueTypeOnText);
			bitValueTypeMap.Add((int)BitValueType.Off, Resources.BitValueTypeOffText);
			this.cmbObservedBitValueType.DataMap = bitValueTypeMap;
			this.cmbObservedBitValueType.IntValue = (int)BitValueType.None;
		}

		/// <summary>デバイス条件（比較）_ロード時</summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void EventConditionCompareForm_Load(object sender, System.EventArgs e)
		{
			// Begins the change session that FormClosing ends with Commit on OK or Rollback
			// otherwise. Edits to the device data array made by this form take effect inside that
			// session.
			DataManager dataManager = DataManager.GetInstance();
			dataManager.StartChange();

			// The access CPU map must be filled before any IntValue is assigned to cmbAccessCpu
			// below.
			RedrawComboList();

			EventConditionCompareData eventConditionCompareData = this.GetEventConditionCompareData();
			DeviceData[] deviceDataArray
				= DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
			// -1 means the condition has no device data slot yet.
			int deviceDataIndex = eventConditionCompareData.IDeviceDataIndex;
			if (deviceDataIndex == -1)
			{
				// Here the out index only serves the limit check; no slot is reserved until the
				// form is closed with OK.
				AppCheckResult checkResult
					= DataManager.CheckAddDeviceDataCount(
					this._settingType, this._settingIndex, out deviceDataIndex);
				// 最大数以上の場合は。。。
				if (checkResult.IsError)
				{
					checkResult.ShowMessageBox(CLASS_CODE, 0);
					// On a full device list the rest of loading is skipped, so isLoaded stays
					// false and DataChanged never runs its type checks.
					return;
				}

				// A new condition starts with the access CPU and element count of a default
				// DeviceData.
				this.cmbAccessCpu.IntValue = new DeviceData().IAccessCpuIndex;
				this.txtSize.IntValue = new DeviceData().ISize;
			}
			else
			{
				// Existing device: copy its stored values into the controls and show its number.
				this.txtNo.Text = DataManager.GetDeviceDataNoText(this._settingType, this._settingIndex, deviceDataIndex);
				this.txtDeviceName.StringValue = deviceDataArray[deviceDataIndex].StrDataName;
				this.txtDeviceStart.StringValue = deviceDataArray[deviceDataIndex].StrDeviceStart;
				this.cmbAccessCpu.IntValue = deviceDataArray[deviceDataIndex].IAccessCpuIndex;
				this.cmbDataType.IntValue = (sbyte)deviceDataArray[deviceDataIndex].DataType;
				this.txtSize.IntValue = deviceDataArray[deviceDataIndex].ISize;
				this.ctrlScaleTransform.StrScaleTransform = deviceDataArray[deviceDataIndex].StrScaleTransform;
				this.outputTypeData = deviceDataArray[deviceDataIndex].OutputTypeData;

				FileTypeData fileTypeData
					= DataManager.GetFileTypeData(this._settingType, this._settingIndex);
				this.txtOutputType.Text = DataManager.GetOutputTypeData(
					deviceDataArray[deviceDataIndex].DataType, this.outputTypeData, fileTypeData);

				// RedrawDeviceData writes the same values again and also sets labelRelationType,
				// the read-only states and the import and release buttons.
				this.RedrawDeviceData(deviceDataArray[deviceDataIndex]);
			}

			// Each radio button is set by comparing it with the stored type. If the stored type
			// matches none of the six, no button is checked.
			this.rdoCompareConditionTypeEqual.BoolValue
				= (eventConditionCompareData.CompareConditionType == CompareConditionType.Equal);
			this.rdoCompareConditionTypeNotEqual.BoolValue
				= (eventConditionCompareData.CompareConditionType == CompareConditionType.NotEqual);
			this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue
				= (eventConditionCompareData.CompareConditionType == CompareConditionType.GreaterThanOrEqual);
			this.rdoCompareConditionTypeGreaterThan.BoolValue
				= (eventConditionCompareData.CompareConditionType == CompareConditionType.GreaterThan);
			this.rdoCompareConditionTypeLessThanOrEqual.BoolValue
				= (eventConditionCompareData.CompareConditionType == CompareConditionType.LessThanOrEqual);
			this.rdoCompareConditionTypeLessThan.BoolValue
				= (eventConditionCompareData.CompareConditionType == CompareConditionType.LessThan);

			this.txtObservedValue.StringValue = eventConditionCompareData.StrObservedValue;
			this.cmbObservedBitValueType.IntValue = (int)eventConditionCompareData.BitObservedValueType;
			this.chkRestore.BoolValue = eventConditionCompareData.BRestore;
			this.txtRestoredValue.StringValue = eventConditionCompareData.StrRestoredValue;

			// A null sender runs the full refresh: title, access CPU button, data-type-dependent
			// controls, restore field and buttons.
			this.RedrawControls(null);

			// Filling the controls above fired DataChanged, which always sets isChanged. It is
			// cleared here so that an untouched dialog can be cancelled without a prompt.
			this.isChanged = false;
			this.isLoaded = true;

			// Baselines used by DataChanged to detect and revert rejected changes.
			this.dataTypeBk = (DataType)this.cmbDataType.IntValue;
			this.deviceStartBk = this.txtDeviceStart.StringValue;
		}

		/// <summary>デバイス条件（比較）_クローズ時</summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void EventConditionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only OK takes the save path. The Cancel button, the close box and any other result
			// go to the rollback branch.
			if (((Form)sender).DialogResult == DialogResult.OK)
			{
				// Any failed required-field check keeps the dialog open.
				if (!this.CheckRequired())
				{
					e.Cancel = true;
					return;
				}

				DataManager dataManager = DataManager.GetInstance();

				// A fresh object is built, so any field of the stored condition that is not set
				// below is not carried over.
				EventConditionCompareData eventConditionCompareData
					= new EventConditionCompareData();

				DeviceData[] deviceDataArray
					= DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
				// The slot index comes from the condition as currently stored, which may be -1.
				int deviceDataIndex = this.GetEventConditionCompareData().IDeviceDataIndex;
				if (deviceDataIndex == -1)
				{
					// Allocates a free slot index. A placeholder Condition entry is put there so
					// that the LabelRelationData read below comes from a default device.
					AppCheckResult checkResult = DataManager.CheckAddDeviceDataCount(
						this._settingType, this._settingIndex, out deviceDataIndex);
					if (checkResult.IsError)
					{
						checkResult.ShowMessageBox(CLASS_CODE, 0);
						e.Cancel = true;
						return;
					}

					deviceDataArray[deviceDataIndex] = new DeviceData();
					deviceDataArray[deviceDataIndex].DeviceDataType = DeviceDataType.Condition;

					eventConditionCompareData.IDeviceDataIndex = deviceDataIndex;
				}

				// A new DeviceData is built from the controls and replaces the slot, instead of
				// the existing entry being edited.
				DeviceData deviceData = new DeviceData();
				deviceData.DeviceDataType = DeviceDataType.Condition;

				deviceData.StrDataName = this.txtDeviceName.StringValue;
				deviceData.StrDeviceStart = this.txtDeviceStart.StringValue;
				deviceData.IAccessCpuIndex = this.cmbAccessCpu.IntValue;
				deviceData.DataType = (DataType)this.cmbDataType.IntValue;
				deviceData.ISize = this.txtSize.IntValue;
				deviceData.StrScaleTransform = this.ctrlScaleTransform.StrScaleTransform;
				deviceData.OutputTypeData = this.outputTypeData;

				// The label link is the only field kept from the previous entry in the slot.
				deviceData.LabelRelationData = deviceDataArray[deviceDataIndex].LabelRelationData;
				string deviceEnd;
				// Checks that start, data type, count and CPU give a valid end device. On error
				// the close is cancelled.
				AppCheckResult checkResult1 = DataManager.CheckDeviceEnd(
					deviceData.StrDeviceStart, deviceData.DataType, deviceData.ISize, deviceData.IAccessCpuIndex,
					out deviceEnd);
				if (checkResult1.IsError)
				{
					checkResult1.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;
					return;
				}

				//高速の場合
				if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex))
				{
					// 自ステーションのみ使用可能	
					if (this.cmbAccessCpu.IntValue != 0)
					{
						// When the setting uses the high-speed interval, only access CPU index 0
						// is accepted, and the device start must also pass CheckDeviceHighSpeed.
						AppError appError = new CtrlError(
							GuiIconIdType.Error, CLASS_CODE, 0,
							Resources.IntervalTypeHighSpeedCheckAccessCpuErrorMessage);
						appError.ShowMessageBox();
						e.Cancel = true;
						return;
					}

					// デバイス名の範囲チェック
					checkResult1 = DataManager.CheckDeviceHighSpeed(deviceData.StrDeviceStart);
					if (checkResult1.IsError)
					{
						checkResult1.ShowMessageBox(CLASS_CODE, 0);
						e.Cancel = true;
						return;
					}
				}

				// The device is stored only after all device checks pass.
				deviceDataArray[deviceDataIndex] = deviceData;
				eventConditionCompareData.IDeviceDataIndex = deviceDataIndex;

				// The six checks run in turn, so if several buttons were checked the last one in
				// this order wins. If none is checked, the type keeps the default of a new
				// EventConditionCompareData.
				if (this.rdoCompareConditionTypeEqual.BoolValue)
				{
					eventConditionCompareData.CompareConditionType = CompareConditionType.Equal;
				}

				if (this.rdoCompareConditionTypeNotEqual.BoolValue)
				{
					eventConditionCompareData.CompareConditionType = CompareConditionType.NotEqual;
				}

				if (this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue)
				{
					eventConditionCompareData.CompareConditionType = CompareConditionType.GreaterThanOrEqual;
				}

				if (this.rdoCompareConditionTypeGreaterThan.BoolValue)
				{
					eventConditionCompareData.CompareConditionType = CompareConditionType.GreaterThan;
				}

				if (this.rdoCompareConditionTypeLessThanOrEqual.BoolValue)
				{
					eventConditionCompareData.CompareConditionType = CompareConditionType.LessThanOrEqual;
				}

				if (this.rdoCompareConditionTypeLessThan.BoolValue)
				{
					eventConditionCompareData.CompareConditionType = CompareConditionType.LessThan;
				}


				eventConditionCompareData.StrObservedValue = this.txtObservedValue.StringValue;
				eventConditionCompareData.BitObservedValueType = (BitValueType)this.cmbObservedBitValueType.IntValue;
				eventConditionCompareData.BRestore = this.chkRestore.BoolValue;
				eventConditionCompareData.StrRestoredValue = this.txtRestoredValue.StringValue;

				// The condition must be stored first, because CheckConsistency reads it back
				// through GetEventConditionCompareData.
				this.SetEventConditionCompareData(eventConditionCompareData);
				if (!this.CheckConsistency())
				{
					e.Cancel = true;
					return;
				}

				// Compacts the event condition and device data of this setting once the new values
				// are in place.
				DataManager.OptimizeEventConditionData(
					this._settingType, this._settingIndex, this._eventConditionIndex);
DataManager.OptimizeDeviceData(
    this._settingType, this._settingIndex);

try
{
    // If Commit throws an AppException, the error is shown and the dialog stays open with the
    // session still active.
    dataManager.Commit();
}
catch (AppException appException)
{
    appException.ShowMessageBox(CLASS_CODE, 0);
    e.Cancel = true;
}
}
else
{
    // Confirmation is asked only when something was edited after Load; declining keeps the dialog
    // open.
    if (this.isChanged)
    {
        CtrlError ctrlError = new CtrlError(
            GuiIconIdType.Question, CLASS_CODE,
            0,
            Resources.DialogCancelConfirmMessage);
        if (ctrlError.ShowMessageBox() != DialogResult.OK)
        {
            e.Cancel = true;
            return;
        }
    }

    DataManager dataManager = DataManager.GetInstance();
    // Undoes everything since StartChange, including device slots written by import, release or an
    // earlier failed OK.
    dataManager.Rollback();
}
}

///<summary>入力チェック</summary>
///<returns>true:OK, false:NG</returns>
private bool CheckRequired()
{
    // Errors are collected and shown together in one message, not stopped at the first one.
    List<AppError> appErrorList = new List<AppError>();

    // The device name is required only while it is editable, which RedrawDeviceData allows only
    // for a label-linked device.
    if (this.txtDeviceName.Enabled && !this.txtDeviceName.ReadOnly)
    {
        if (string.IsNullOrEmpty(this.txtDeviceName.Text))
        {
            appErrorList.Add(new DataRequiredError(
                CLASS_CODE, 0,
                this.txtDeviceName.ItemName));
        }
    } 
	

    if (this.txtDeviceStart.Enabled)
    {
        if (string.IsNullOrEmpty(this.txtDeviceStart.Text))
        {
            appErrorList.Add(new DataRequiredError(
                CLASS_CODE, 0,
                this.txtDeviceStart.ItemName));
        }
    }

    if (this.cmbAccessCpu.Enabled)
    {
        // -1 and int.MaxValue both count as no selection; btnAccessCpu_Click treats int.MaxValue
        // as a request to add a new access CPU.
        if (this.cmbAccessCpu.IntValue == -1
            || this.cmbAccessCpu.IntValue == int.MaxValue)
        {
            appErrorList.Add(new DataRequiredComboBoxError(
                CLASS_CODE, 0,
                this.cmbAccessCpu.ItemName));
        }
    }

    if (this.cmbDataType.Enabled)
    {
        if ((DataType)this.cmbDataType.IntValue == DataType.None)
        {
            appErrorList.Add(new DataRequiredComboBoxError(
                CLASS_CODE, 0,
                this.cmbDataType.ItemName));
        }
    }

    // RedrawControls enables the element count only for the String data type, so for other types
    // this check is skipped.
    if (this.txtSize.Enabled)
    {
        if (string.IsNullOrEmpty(this.txtSize.Text))
        {
            appErrorList.Add(new DataRequiredError(
                CLASS_CODE, 0,
                this.txtSize.ItemName));
        }
    }

    // Checking Visible as well skips the input that the current data type hides: the text box for
    // Bit, the bit combo for the others.
    if (this.txtObservedValue.Visible && this.txtObservedValue.Enabled)
    {
        if (string.IsNullOrEmpty(this.txtObservedValue.Text))
        {
            appErrorList.Add(new DataRequiredError(
                CLASS_CODE, 0,
                this.txtObservedValue.ItemName));
        }
    }

    if (this.cmbObservedBitValueType.Visible && this.cmbObservedBitValueType.Enabled)
    {
        if ((int)this.cmbObservedBitValueType.IntValue == (int)BitValueType.None)
        {
            appErrorList.Add(new DataRequiredComboBoxError(
                CLASS_CODE, 0,
                this.cmbObservedBitValueType.ItemName));
        }
    }

    if (this.txtRestoredValue.Visible && this.txtRestoredValue.Enabled)
    {
        if (string.IsNullOrEmpty(this.txtRestoredValue.Text))
        {
            appErrorList.Add(new DataRequiredError(
                CLASS_CODE, 0,
                this.txtRestoredValue.ItemName));
        }
    }

    // Wraps the list; IsError is used to decide whether any check failed.
    AppCheckResult checkResult = new AppCheckResult(appErrorList);
    if (checkResult.IsError)
    {
        checkResult.ShowMessageBox(CLASS_CODE, 0);
        return false;
    }

    return true;
}

///<summary>整合性チェック</summary>
///<returns>true:OK ／false:NG</returns>
private bool CheckConsistency()
{
    // Validates the condition that FormClosing has just stored, together with the setting it
    // belongs to.
    EventConditionCompareData eventConditionCompareData = this.GetEventConditionCompareData();
    AppCheckResult checkResult
        = DataManager.CheckEventConditionCompareData(
        eventConditionCompareData, this._settingType, this._settingIndex);
    if (checkResult.IsError)
    {
        checkResult.ShowMessageBox(CLASS_CODE, 0);
        return false;
    }

    return true;
}

///<summary>データ変更イベント</summary>
///<param name="sender">イベント発行元／where:デバイス始点,データ型</param>
///<param name="e">イベント引数</param>
private void DataChanged(object sender, System.EventArgs e)
{
    // Rule checks run only after Load has finished, so filling the controls during load cannot
    // trigger a revert.
    if (this.isLoaded)
    {
        //データ型チェック
        if (sender == this.txtDeviceStart)
        {
            // With no device slot yet there is nothing for CheckChangeDeviceDataType to check.
            int deviceDataIndex = this.GetEventConditionCompareData().IDeviceDataIndex;
            if (deviceDataIndex != -1)
            {
                // Predicts the data type RedrawControls will pick for the new device start.
                // Switching to a word device restores wordDataTypeBk, and switching to a bit
                // device gives Bit; for example, going from a bit device to a word device with
                // wordDataTypeBk DInt checks DInt.
                DeviceType deviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text);
                DataType dataType = (DataType)this.cmbDataType.IntValue;
                if (deviceType == DeviceType.Word && this.deviceTypeBk != DeviceType.Word)
                {
                    dataType = this.wordDataTypeBk;
                }

                if (deviceType == DeviceType.Bit && this.deviceTypeBk != DeviceType.Bit)
                {
                    dataType = DataType.Bit;
                }

                SortedList<int, string> dataMap
                    = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
                // If the predicted type is not offered for this device, the second key of the
                // sorted map is used, as RedrawControls does.
                if (!dataMap.ContainsKey((int)dataType)
                    && 1 < dataMap.Keys.Count)
                {
                    dataType = (DataType)dataMap.Keys[1];
                }

                DataManagerCheckResult dataManagerCheckResult
                    = DataManager.CheckChangeDeviceDataType(
                    this._settingType, this._settingIndex, deviceDataIndex, dataType);
                if (dataManagerCheckResult.IsError)
                {
                    dataManagerCheckResult.ShowMessageBox(CLASS_CODE, 0);
                    // Restores the last validated text, which raises TextChanged again. The return
                    // skips the redraw and the change flag for the rejected text.
                    this.txtDeviceStart.Text = this.deviceStartBk;
                    return;
                }
            }
        }

        //データ型チェック
        if (sender == this.cmbDataType)
        {
            int deviceDataIndex = this.GetEventConditionCompareData().IDeviceDataIndex;
            if (deviceDataIndex != -1)
            {
                // The rule check runs only when the selection really differs from the last
                // accepted type.
                if ((sbyte)this.cmbDataType.IntValue != (sbyte)dataTypeBk)
                {
                    DataManagerCheckResult dataManagerCheckResult
                        = DataManager.CheckChangeDeviceDataType(
                        this._settingType, this._settingIndex, deviceDataIndex,
                        (DataType)this.cmbDataType.IntValue);
                    if (dataManagerCheckResult.IsError)
                    {
                        dataManagerCheckResult.ShowMessageBox(CLASS_CODE, 0);
                        // Puts back the last accepted type; the return keeps the rejected value
                        // from being redrawn or recorded.
                        this.cmbDataType.IntValue = (sbyte)dataTypeBk;
                        return;
                    }
                }

                // The new type becomes the baseline for the next comparison.
                dataTypeBk = (DataType)this.cmbDataType.IntValue;
            }
        }
    }

    // Runs for every event, including those during Load, which is why Load clears isChanged
    // afterwards.
    this.RedrawControls(sender);
    this.isChanged = true;
}

///<summary>コントロールの活性化、非活性化</summary>
///<param name="sender">イベント発行元／null:初期化のみ</param>
private void RedrawControls(object sender)
{
    // A null sender runs the full refresh by calling this method again with each dependent control
    // as the sender.
    if (sender == null)
    {
        // Title uses a 1-based number: _conditionIndex 0 shows 1.
        if (0 <= this._conditionIndex)
        {
            this.Text = string.Format(
                Resources.EventConditionCompareTextFormat,
                this._conditionIndex + 1);
        }

        // Access CPU, then data type, then restore: the data-type pass sets the visibility that
        // the restore pass and CheckRequired rely on.
        RedrawControls(this.cmbAccessCpu);
        RedrawControls(this.cmbDataType);
        RedrawControls(this.chkRestore);

        RedrawButtons();
    }
    // The restored value is editable exactly while the restore box is checked.
    if (sender == this.chkRestore)
    {
        if (this.chkRestore.Checked)
        {
            this.txtRestoredValue.Enabled = true;
        }
        else
        {
            this.txtRestoredValue.Enabled = false;
        }
    }
    if (sender == this.cmbAccessCpu)
    {
        int accessCPUIndex = this.cmbAccessCpu.IntValue;

        // Without a selected CPU there is no entry for the edit dialog to open.
        if (accessCPUIndex == -1)
        {
            this.btnAccessCpu.Enabled = false;
        }
        else
        {
            this.btnAccessCpu.Enabled = true;
        }
    }
    if (sender == this.cmbDataType)
    {
        DataType dataType = (DataType)this.cmbDataType.IntValue;

        // Only strings have an editable element count; other types keep whatever count the box
        // already holds.
        switch (dataType)
        {
            case DataType.String:
                this.txtSize.Enabled = true;
                break;
            default:
                this.txtSize.Enabled = false;
                break;
        }

        // Scale transform is offered for the numeric types only: Bit, String and None disable it.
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

        FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
        // Output type is available when CtrlUtil gives a form type and the type is neither None
        // nor Bit. Bit is also allowed when the file type is CSV.
        if (CtrlUtil.GetOutputFormType(dataType) != OutputFormType.None
            && ((dataType != DataType.None && dataType != DataType.Bit) || fileTypeData.BCsv)
            )
        {
            this.txtOutputType.Text = DataManager.GetOutputTypeData(
                dataType, this.outputTypeData, fileTypeData);
            this.btnOutputType.Enabled = true;
        }
        else
        {
            this.txtOutputType.Text = "";
            this.btnOutputType.Enabled = false;
        }

        // Whenever the chosen type differs from the last remembered numeric type, the CSV and
        // binary output types are reset for it. For example, with wordDataTypeBk Int, choosing
        // DInt resets; choosing Bit always resets, because Bit is never remembered.
        bool isScaleTransform = !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
        if ((sbyte)this.cmbDataType.IntValue != (sbyte)wordDataTypeBk)
        {
            DataManager.SetNumberCsvOutputTypeInit(
                this.outputTypeData, (DataType)this.cmbDataType.IntValue);
            DataManager.SetNumberBinaryOutputTypeInit(
                this.outputTypeData, isScaleTransform, (DataType)this.cmbDataType.IntValue);

            this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType,
                this.outputTypeData, fileTypeData);
        }

        // Only real numeric or string types are remembered, so a later switch back to a word
        // device can restore them.
        if ((DataType)this.cmbDataType.IntValue != DataType.None
            && (DataType)this.cmbDataType.IntValue != DataType.Bit)
        {
            this.wordDataTypeBk = (DataType)this.cmbDataType.IntValue;
        }

        // Bit and String allow only equal and not equal. Other types, including None, allow all
        // six operators.
        switch (dataType)
        {
            // Bit compares against an On or Off choice instead of typed text and has no restore
            // option.
            case DataType.Bit:
                this.rdoCompareConditionTypeEqual.Enabled = true;
                this.rdoCompareConditionTypeNotEqual.Enabled = true;
                this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = false;
                this.rdoCompareConditionTypeGreaterThan.Enabled = false;
                this.rdoCompareConditionTypeLessThanOrEqual.Enabled = false;
                this.rdoCompareConditionTypeLessThan.Enabled = false;
                this.txtObservedValue.Visible = false;
                this.cmbObservedBitValueType.Visible = true;
                
                this.chkRestore.Visible = false;
                this.lblRestore.Visible = false;
                this.lblRestoredValue.Visible = false;
                this.txtRestoredValue.Visible = false;

                // If the operator just disabled was selected, the selection moves to equal.
                this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeEqual);
                break;
            // String keeps the typed observed value and the restore option.
            case DataType.String:
                this.rdoCompareConditionTypeEqual.Enabled = true;
                this.rdoCompareConditionTypeNotEqual.Enabled = true;
                this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = false;
                this.rdoCompareConditionTypeGreaterThan.Enabled = false;
                this.rdoCompareConditionTypeLessThanOrEqual.Enabled = false;
                this.rdoCompareConditionTypeLessThan.Enabled = false;
                this.txtObservedValue.Visible = true;
                this.cmbObservedBitValueType.Visible = false;

                this.chkRestore.Visible = true;
                this.lblRestore.Visible = true;
                this.lblRestoredValue.Visible = true;
                this.txtRestoredValue.Visible = true;

                this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeEqual);
                break;
            // No CheckBoolValueCompareConditionType call is needed here because every operator is
            // enabled.
            default:
                this.rdoCompareConditionTypeEqual.Enabled = true;
                this.rdoCompareConditionTypeNotEqual.Enabled = true;
                this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled = true;
                this.rdoCompareConditionTypeGreaterThan.Enabled = true;
                this.rdoCompareConditionTypeLessThanOrEqual.Enabled = true;
                this.rdoCompareConditionTypeLessThan.Enabled = true;
                this.txtObservedValue.Visible = true;

                this.cmbObservedBitValueType.Visible = false;

				this.chkRestore.Visible = true;
                this.lblRestore.Visible = true;
                this.lblRestoredValue.Visible = true;
                this.txtRestoredValue.Visible = true;
                break;
        }
    }
    // Output types are reset only when the scale transform switches between empty and non-empty,
    // not on every edit of its text.
    if (sender == this.ctrlScaleTransform)
    {
        bool isScaleTransform
            = !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
        if (isScaleTransform != this.isScaleTransformBk)
        {
            DataManager.SetNumberCsvOutputTypeInit(
                outputTypeData, (DataType)this.cmbDataType.IntValue);
            DataManager.SetNumberBinaryOutputTypeInit(
                outputTypeData, isScaleTransform, (DataType)this.cmbDataType.IntValue);

            DataType dataType = (DataType)this.cmbDataType.IntValue;
            FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
            this.txtOutputType.Text = DataManager.GetOutputTypeData(
                dataType, outputTypeData, fileTypeData);
        }

        // Records the new empty or non-empty state so that the next edit is compared against it.
        if (isScaleTransform != this.isScaleTransformBk)
        {
            this.isScaleTransformBk = isScaleTransform;
        }
    }
    // Any field that affects the address range recomputes the end device.
    if (sender == this.txtDeviceStart
        || sender == this.cmbAccessCpu
        || sender == this.cmbDataType
        || sender == this.txtSize)
    {
        this.txtDeviceEnd.Text = DataManager.GetDeviceEnd(
            this.txtDeviceStart.StringValue, (DataType)this.cmbDataType.IntValue,
            this.txtSize.IntValue, this.cmbAccessCpu.IntValue);
    }
    // A device start that DataManager recognises as a bit or word device drives the data-type list
    // and selection.
    if (sender == this.txtDeviceStart)
    {
        DeviceType deviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text);
        if (deviceType != DeviceType.None)
        {
            DataType dataType = (DataType)this.cmbDataType.IntValue;
            // deviceTypeBk changes only when the kind of device flips. Going from a bit device to
            // a word device restores the remembered numeric type, and going from a word device to
            // a bit device selects Bit.
            if (deviceType == DeviceType.Word && this.deviceTypeBk != DeviceType.Word)
            {
                this.deviceTypeBk = deviceType;
                dataType = this.wordDataTypeBk;
            }
            if (deviceType == DeviceType.Bit && this.deviceTypeBk != DeviceType.Bit)
            {
                this.deviceTypeBk = deviceType;
                dataType = DataType.Bit;
            }

            SortedList<int, string> dataMap
                = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);
            // Once a device start sets the list, String is no longer offered.
            dataMap.Remove((int)DataType.String);
            this.cmbDataType.DataMap = dataMap;
            // If the wanted type is not in the device's list, the second entry of the sorted map
            // is chosen. With only one entry the selection is left alone.
            if (dataMap.ContainsKey((int)dataType))
            {
                this.cmbDataType.IntValue = (sbyte)dataType;
            }
            else if (1 < dataMap.Keys.Count)
            {
                this.cmbDataType.IntValue = dataMap.Keys[1];
            }
        }
    }

    // Radio CheckedChanged fires both when a button is checked and when it is cleared, so this
    // runs whenever the operator leaves or enters equal or not equal.
    if (sender == this.rdoCompareConditionTypeEqual
        || sender == this.rdoCompareConditionTypeNotEqual)
    {
        // Restore is offered only for the ordering operators. Disabling chkRestore does not clear
        // its check.
        if (this.rdoCompareConditionTypeEqual.Checked
            || this.rdoCompareConditionTypeNotEqual.Checked)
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

        // Reapplies the restore rule so that txtRestoredValue follows the current check state.
        RedrawControls(this.chkRestore);
    }

    // Labels are refreshed for every sender, including null.
    this.RedrawLabels(sender);
}

/// <summary>真偽値型比較条件チェック</summary>
/// <param name="rdoCompareConditionType">変更したラジオボタン</param>
private void CheckBoolValueCompareConditionType(CustomRadioButton rdoCompareConditionType)
{
    // Clears any operator that is checked but disabled. If one was cleared, the given button is
    // checked instead; for example, GreaterThan checked when Bit is chosen becomes Equal.
    bool isChangedCompareConditionType = false;

    if (!this.rdoCompareConditionTypeEqual.Enabled
        && this.rdoCompareConditionTypeEqual.BoolValue)
    {
        this.rdoCompareConditionTypeEqual.BoolValue = false;
        isChangedCompareConditionType = true;
    }

    if (!this.rdoCompareConditionTypeNotEqual.Enabled
        && this.rdoCompareConditionTypeNotEqual.BoolValue)
    {
        this.rdoCompareConditionTypeNotEqual.BoolValue = false;
        isChangedCompareConditionType = true;
    }
    if (!this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled
        && this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue)
    {
        this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue = false;
        isChangedCompareConditionType = true;
    }

    if (!this.rdoCompareConditionTypeGreaterThan.Enabled
        && this.rdoCompareConditionTypeGreaterThan.BoolValue)
    {
        this.rdoCompareConditionTypeGreaterThan.BoolValue = false;
        isChangedCompareConditionType = true;
    }
    if (!this.rdoCompareConditionTypeLessThanOrEqual.Enabled
        && this.rdoCompareConditionTypeLessThanOrEqual.BoolValue)
    {
        this.rdoCompareConditionTypeLessThanOrEqual.BoolValue = false;
        isChangedCompareConditionType = true;
    }
    if (!this.rdoCompareConditionTypeLessThan.Enabled
        && this.rdoCompareConditionTypeLessThan.BoolValue)
    {
        this.rdoCompareConditionTypeLessThan.BoolValue = false;
        isChangedCompareConditionType = true;
    }

    // If nothing was cleared, the current selection is left as it is.
    if (isChangedCompareConditionType)
    {
        rdoCompareConditionType.BoolValue = true;
    }
}


/// <summary>テキスト変更</summary>
/// <param name="sender">イベント発行元／where:デバイス始点,アクセスCPU,データ型,要素数,デバイス名</param>
private void RedrawLabels(object sender)
{
    // The device name follows the device start only for devices without a label link. For a linked
    // device the name stays as typed or imported.
    if (sender == this.txtDeviceStart)
    {
        if (this.labelRelationType == LabelRelationType.None)
        {
            this.txtDeviceName.Text
                    = DataManager.GetDeviceText(this.txtDeviceStart.Text);
        }
    }

    DataType dataType = (DataType)this.cmbDataType.IntValue;
    int accessCpu = this.cmbAccessCpu.IntValue;
    // The end device is computed only when a data type is chosen and the access CPU index is
    // between 0 and 63. A null result is shown as empty.
    if (dataType != DataType.None
        && 0 <= accessCpu && accessCpu < 64)
    {
        string deviceEnd
            = DataManager.GetDeviceEnd(this.txtDeviceStart.Text,
            dataType, this.txtSize.IntValue, accessCpu);
        if (deviceEnd == null) deviceEnd = "";
        this.txtDeviceEnd.Text = deviceEnd;
    }

    if (sender == this.txtDeviceStart)
    {
        // The scale control is titled after the device start. An empty start clears the title.
        if (!string.IsNullOrEmpty(this.txtDeviceStart.Text))
        {
            this.ctrlScaleTransform.ScaleTransformName
                = string.Format(Resources.DeviceStartNameFormat, this.txtDeviceStart.Text);
        }
        else
        {
            this.ctrlScaleTransform.ScaleTransformName = null;
        }
    }
}

///<summary>アイテム一覧の再描画</summary>
private void RedrawComboList()
{
    DataManager dataManager = DataManager.GetInstance();

    // Two fixed entries use the lowest int keys, so they sort before every real CPU index. The
    // second shows the add-item text.
    SortedList<int, string> accessCpuComboMap = new SortedList<int, string>();
    accessCpuComboMap.Add(int.MinValue, "");
    accessCpuComboMap.Add(int.MinValue + 1, Resources.ComboBoxItemAddText);

    AccessCpuData[] accessCPUsettingArray
        = DataManager.GetInstance().SettingData.SystemSettingData.AccessCpuDataArray;
    // Keys are the array indices of non-null entries, and the display number is 1-based: index 2
    // is shown as 3.
    for (int accessCpuIndex = 0;
        accessCpuIndex < accessCPUsettingArray.Length; accessCpuIndex++)
    {
        if (accessCPUsettingArray[accessCpuIndex] != null)
        {
            accessCpuComboMap.Add(accessCpuIndex,
                string.Format(Resources.AccessCpuTitleFormat,
                accessCpuIndex + 1, accessCPUsettingArray[accessCpuIndex].StrAccessCpuName));
        }
    }

    this.cmbAccessCpu.DataMap = accessCpuComboMap;
}

/// <summary>アクセスCPU_クリック時</summary>
/// <param name="sender">イベント発行元</param>
/// <param name="e">イベント引数</param>
private void btnAccessCpu_Click(object sender, System.EventArgs e)
{
    using (AccessCpuForm frmAccessSetting = new AccessCpuForm())
    {
        // The edit dialog opens on the selected CPU slot.
        int accessSettingIndex = this.cmbAccessCpu.IntValue;

        // int.MaxValue asks for a new CPU. CheckAddAccessCpuSettingCount supplies a free slot, or
        // the dialog is not opened when the limit is reached.
        if (this.cmbAccessCpu.IntValue == int.MaxValue)
        {
            AppCheckResult checkResult = DataManager.CheckAddAccessCpuSettingCount(
                out accessSettingIndex);
            if (checkResult.IsError)
            {
                checkResult.ShowMessageBox(CLASS_CODE, 0);
                return;
            }
        }

        frmAccessSetting.AccessCpuIndex = accessSettingIndex;

        //画面移行
        if (frmAccessSetting.ShowDialog() == DialogResult.OK)
        {
            // The list is rebuilt so that a new or renamed CPU appears before it is selected.
            RedrawComboList();
            this.cmbAccessCpu.IntValue = accessSettingIndex;
            this.isChanged = true;
        }
    }
}

/// <summary>出力形式_クリック時</summary>
/// <param name="sender">イベント発行元</param>
/// <param name="e">イベント引数</param>
private void btnOutputType_Click(object sender, System.EventArgs e)
{
    DataType dataType = (DataType)this.cmbDataType.IntValue;

    // The dialog that opens depends on the form type CtrlUtil gives for the current data type.
    // None does nothing.
    switch (CtrlUtil.GetOutputFormType(dataType))
    {
        //データ型未選択
        case OutputFormType.None:
            break;

        //bitデータ型
        case OutputFormType.Bit:
            using (OutputTypeBitForm frmOutputTypeBit = new OutputTypeBitForm())
            {
                // The bit dialog gets the current output type. On OK its result replaces
                // outputTypeData and the text is refreshed.
                frmOutputTypeBit.OutputTypeData = this.outputTypeData;
                //画面移行
                if (frmOutputTypeBit.ShowDialog() == DialogResult.OK)
                {
                    isChanged = true;
                    outputTypeData = frmOutputTypeBit.OutputTypeData;
                    FileTypeData fileTypeData = DataManager.GetFileTypeData(this._settingType, this._settingIndex);
                    this.txtOutputType.Text = DataManager.GetOutputTypeData(
                        dataType, this.outputTypeData, fileTypeData);
                }
            }
            break;
        //数値データ型
        case OutputFormType.Number:
            using (OutputTypeNumberForm frmOutputTypeNumber = new OutputTypeNumberForm())
            {
                frmOutputTypeNumber.SettingType = this._settingType;
                frmOutputTypeNumber.SettingIndex = this._settingIndex;
                frmOutputTypeNumber.DataType = (DataType)this.cmbDataType.IntValue;
                // Scaling counts only when the scale control is enabled and holds a non-empty
                // value.
                frmOutputTypeNumber.IsScaleTransform = this.ctrlScaleTransform.ControlEnabled
                                                       && !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);
                frmOutputTypeNumber.OutputTypeData = this.outputTypeData;
                //画面移行
                if (frmOutputTypeNumber.ShowDialog() == DialogResult.OK)
                {
                    isChanged = true;
                    outputTypeData = frmOutputTypeNumber.OutputTypeData;
                    FileTypeData fileTypeData = DataManager.GetFileTypeData(_settingType, _settingIndex);
                    this.txtOutputType.Text = DataManager.GetOutputTypeData(
                                                  dataType, outputTypeData, fileTypeData);
                }
            }
            break;
    }

}

///<summary>デバイス条件（比較）の取得</summary>
///<returns>デバイス条件（比較）</returns>
private EventConditionCompareData GetEventConditionCompareData()
{
    // Only SettingType.Event is resolved. For any other type, a new empty object is returned on
    // each call.
    EventConditionCompareData eventConditionCompareData = null;
    DataManager dataManager = DataManager.GetInstance();
    switch (this._settingType)
    {
        //イベントクライアント
        case SettingType.Event:
            eventConditionCompareData = dataManager.SettingData.EventSettingDataArray[this._settingIndex].EventConditionDataArray[this._eventConditionIndex].ConditionCompareDataArray[this._conditionIndex];
            break;
    }

    // An empty slot is filled with a new condition, so later calls return that same instance.
    if (eventConditionCompareData == null)
    {
        eventConditionCompareData = new EventConditionCompareData();
        SetEventConditionCompareData(eventConditionCompareData);
    }

    return eventConditionCompareData;
}

/// <summary>デバイス条件（比較）に変更</summary>
/// <param name="eventConditionCompareData">デバイス条件（比較）</param>
private void SetEventConditionCompareData(EventConditionCompareData eventConditionCompareData)
{
    DataManager dataManager = DataManager.GetInstance();

    // Writes into the same slot that GetEventConditionCompareData reads. Other setting types are
    // ignored.
    switch (this._settingType)
    {
        //イベントクライアント
        case SettingType.Event:
            dataManager.SettingData.EventSettingDataArray[this._settingIndex].
                EventConditionDataArray[this._eventConditionIndex].
                ConditionCompareDataArray[this._conditionIndex] = eventConditionCompareData;
            break;
    }
}

/// <summary>デバイス始点_検証後</summary>
/// <param name="sender">イベント発行元</param>
/// <param name="e">イベント引数</param>
private void txtDeviceStart_Validated(object sender, System.EventArgs e)
{
    // Records the device start once it passes validation. DataChanged restores this text when a
    // data-type check rejects a later edit.
    this.deviceStartBk = this.txtDeviceStart.Text;
}


}
}
