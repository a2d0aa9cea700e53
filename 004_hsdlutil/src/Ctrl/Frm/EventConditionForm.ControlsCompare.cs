/*
 * Keeps the event-condition dialog's controls consistent with each other and with the event
 * condition data. RedrawControls is the single dispatcher: it checks which control raised the
 * change and then shows, hides, enables or resets the dependent controls. For the radio groups
 * that describe the condition, it also writes the choice back through GetEventConditionData and
 * SetEventConditionData. Many branches call RedrawControls again with another control, so one
 * change can cascade. Each call ends in RedrawLabels, and branches that change the layout call
 * RedrawGrid, which fills the visible complex-condition grid from the stored condition arrays.
 * CheckBoolValueCompareConditionType moves the comparison-operator choice off a radio that has
 * just been disabled.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using C1.Win.C1FlexGrid;


namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// イベント条件設定ダイアログフォームクラスです。
	/// </summary>
	public partial class EventConditionForm : DialogForm
	{
		/// <summary>
		/// コントロールの再描画処理。
		/// </summary>
		/// <param name="sender">
		/// 呼出し元のコントロール。
		/// </param>
		private void RedrawControls(object sender)
		{
			// A null sender means a full refresh. It replays the handlers for the event-type
			// radio, the count-type radio, the CPU combo and the data-type combo, in that order,
			// and then redraws the buttons. Execution then falls through the remaining sender
			// checks, which cannot match null, and finishes with RedrawLabels(null). Each nested
			// call also runs RedrawLabels with its own sender.
			if (sender == null)
			{
				this.RedrawControls(this.rdoEventTypeComplex);

				this.RedrawControls(this.rdoCountTypeCountOver);

				this.RedrawControls(this.cmbAccessCpu);
				this.RedrawControls(this.cmbDataType);
				this.RedrawButtons();
			}

			// Only the Complex radio is tested as the sender here, and its unchecked state shows
			// the simple group. A change on the Simple radio reaches only the data-writing block
			// further down.
			if (sender == this.rdoEventTypeComplex)
			{
				if (this.rdoEventTypeComplex.Checked)
				{
					this.grpSimple.Visible = false;
					this.grpComplex.Visible = true;

					// Each of these three nested calls acts only when its own radio is checked, so
					// the one selected complex type decides which group and which grid become
					// visible.
					this.RedrawControls(this.rdoComplexTypeCompare);
					this.RedrawControls(this.rdoComplexTypeCount);
					this.RedrawControls(this.rdoComplexTypeOrder);
				
					this.RedrawGrid();
				}
				else
				{
					this.grpSimple.Visible = true;
					this.grpComplex.Visible = false;

					// Back in simple mode, the restored-value box's enabled state is reapplied
					// from the restore checkbox.
					this.RedrawControls(this.chkRestore);

					this.RedrawGrid();
				}
			}
			
			// The compare, count and order blocks each show their own group and grid and hide the
			// other two. A radio that is unchecked changes nothing here, so the checked radio
			// alone determines the layout.
			if (sender == this.rdoComplexTypeCompare)
			{
				if (this.rdoComplexTypeCompare.Checked)
				{
					this.grpComplexCompare.Visible = true;
					this.grpComplexCount.Visible = false;
					this.grpComplexOrder.Visible = false;

					this.grdComplexCompare.Visible = true;
					this.grdComplexCount.Visible = false;
					this.grdComplexOrder.Visible = false;

					this.RedrawGrid();
				}
			}

			if (sender == this.rdoComplexTypeCount)
			{
				if (this.rdoComplexTypeCount.Checked)
				{
					this.grpComplexCompare.Visible = false;
					this.grpComplexCount.Visible = true;
					this.grpComplexOrder.Visible = false;

					this.grdComplexCompare.Visible = false;
					this.grdComplexCount.Visible = true;
					this.grdComplexOrder.Visible = false;

					this.RedrawGrid();
				}
			}

			if (sender == this.rdoComplexTypeOrder)
			{
				if (this.rdoComplexTypeOrder.Checked)
				{
					this.grpComplexCompare.Visible = false;
					this.grpComplexCount.Visible = false;
					this.grpComplexOrder.Visible = true;

					this.grdComplexCompare.Visible = false;
					this.grdComplexCount.Visible = false;
					this.grdComplexOrder.Visible = true;

					this.RedrawGrid();
				}
			}

			if (sender == this.rdoCountTypeCountOver)
			{
				if (this.rdoCountTypeCountOver.Checked)
				{
					// Count-over pins the hidden combo to the fixed value 4 and shows a label in
					// its place, so the stored count condition still has a value while the user
					// cannot change it.
					this.cmbCountConditionType.IntValue = 4;
					this.cmbCountConditionType.Visible = false;
					this.lblCountConditionType.Visible = true;
				}
				else
				{
					this.cmbCountConditionType.Visible = true;
					this.lblCountConditionType.Visible = false;
				}
			}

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
				// An IntValue of -1 means no CPU is chosen, and the CPU button is disabled until
				// one is picked.
				int cpuType = this.cmbAccessCpu.IntValue;
				if (cpuType == -1)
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
				// The size box is editable only for String. The scale-transform control is enabled
				// only for the eight numeric types listed below.
				DataType dataType = (DataType)this.cmbDataType.IntValue;

				switch ((DataType)dataType)
				{

					case DataType.String:
						this.txtSize.Enabled = true;
						break;

					default:
						this.txtSize.Enabled = false;
						break;
				}


				switch ((DataType)dataType)
				{
					case DataType.Int:
					case DataType.DInt:
					case DataType.Int64:
					case DataType.Word:
					case DataType.DWord:
					case DataType.UInt64:
					case DataType.Real:
					case DataType.DReal:
						this.ctrlScaleTransform.ControlEnabled = true;
						break;
					default:
						this.ctrlScaleTransform.ControlEnabled = false;
						break;
				}

				FileTypeData fileTypeData
				   = DataManager.GetFileTypeData(this._settingType, this._settingIndex);

				// The output-type button is enabled only when GetOutputFormType is nonzero and
				// either the type is neither None nor Bit, or the file type has BCsv set. For
				// example, Bit with BCsv false clears the text and disables the button, while Bit
				// with BCsv true keeps it enabled if the form type is nonzero.
				if ((int)CtrlUtil.GetOutputFormType(dataType) != 0
					&& (((byte)dataType != (byte)DataType.None && (byte)dataType != (byte)DataType.Bit) || fileTypeData.BCsv))
				{
					this.txtOutputType.Text
						= DataManager.GetOutputTypeData(dataType,
														this.outputTypeData,
														fileTypeData);

					this.btnOutputType.Enabled = true;
				}
				else
				{
					this.txtOutputType.Text = "";
					this.btnOutputType.Enabled = false;
				}

				bool isScaleTransform = !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);

				// wordDataTypeBk still holds the previous non-None, non-Bit type at this point
				// because it is updated only afterwards. When the new selection differs from it,
				// the CSV and binary output settings in outputTypeData are reinitialised for the
				// new type, and the text set above is regenerated from them.
				if ((byte)this.cmbDataType.IntValue != (byte)this.wordDataTypeBk)
				{
					DataManager.SetNumberCsvOutputTypeInit(this.outputTypeData, (Data.Common.DataType)this.cmbDataType.IntValue);
					DataManager.SetNumberBinaryOutputTypeInit(this.outputTypeData, isScaleTransform, (Data.Common.DataType)this.cmbDataType.IntValue);

					this.txtOutputType.Text = DataManager.GetOutputTypeData(dataType, this.outputTypeData, fileTypeData);
				}

				// None and Bit are never stored, so the backup always remembers the last
				// word-style type. The device-start branch restores it when the device switches
				// back to a word device.
				if ((byte)this.cmbDataType.IntValue != (byte)DataType.None
					&& (byte)this.cmbDataType.IntValue != (byte)DataType.Bit)
				{
					this.wordDataTypeBk = (DataType)this.cmbDataType.IntValue;
				}

				// Allowed comparison operators depend on the data type. Bit and String allow
				// Equal, NotEqual and ValueChanged, Binary allows only ValueChanged, and all other
				// types allow every operator. Bit also swaps the observed-value text box for a
				// bit-value combo and hides every restore control.
				switch ((DataType)dataType)
				{
					case DataType.Bit:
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

						// If the current operator was just disabled, the selection falls back to
						// Equal, which is enabled for this type.
						this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeEqual);

						break;

					case DataType.String:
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

					case DataType.Binary:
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

						// Binary leaves only ValueChanged enabled, so that is the fallback if the
						// current operator was disabled.
						this.CheckBoolValueCompareConditionType(this.rdoCompareConditionTypeValueChanged);

						break;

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

				// The operator selection may have moved, so the block that enables the
				// observed-value and restore inputs is re-run.
				this.RedrawControls(this.rdoCompareConditionTypeValueChanged);
			}

			// Only a switch between having no scale-transform string and having one reinitialises
			// the output settings, because the binary initialiser takes that flag. Editing one
			// non-empty string into another leaves outputTypeData untouched.
			if (sender == this.ctrlScaleTransform)
			{
				bool isScaleTransform = !string.IsNullOrEmpty(this.ctrlScaleTransform.StrScaleTransform);

				if (isScaleTransform != this.isScaleTransformBk)
				{
					// CSV出力形式変換設定を再取得して、テキストボックスにセットする
					DataManager.SetNumberCsvOutputTypeInit(this.outputTypeData,
															 (Data.Common.DataType)this.cmbDataType.IntValue);

					DataManager.SetNumberBinaryOutputTypeInit(this.outputTypeData,
															isScaleTransform,
															(Data.Common.DataType)this.cmbDataType.IntValue);

					DataType dataType = (DataType)this.cmbDataType.IntValue;

					FileTypeData fileTypeData
						= DataManager.GetFileTypeData(this._settingType, this._settingIndex);

					this.txtOutputType.Text
						= DataManager.GetOutputTypeData(dataType,
														this.outputTypeData,
														fileTypeData);
				}

				// The backup is refreshed after the comparison, so the next call compares against
				// the state that has just been applied.
				if (isScaleTransform != this.isScaleTransformBk)
				{
					this.isScaleTransformBk = isScaleTransform;
				}
			}

			// The device end text depends on start, data type, size and CPU, so a change to any of
			// these four recomputes it.
			if (sender == this.txtDeviceStart
				|| sender == this.cmbAccessCpu
				|| sender == this.cmbDataType
				|| sender == this.txtSize)
			{
				this.txtDeviceEnd.Text = DataManager.GetDeviceEnd(this.txtDeviceStart.StringValue,
																  (Data.Common.DataType)this.cmbDataType.IntValue,
																  this.txtSize.IntValue,
																  this.cmbAccessCpu.IntValue);
			}

			// When the start text resolves to a device kind, a switch from a non-word to a word
			// device restores the remembered word data type, and a switch to a bit device forces
			// Bit. deviceTypeBk changes only on such a switch, so repeated edits within the same
			// kind keep the current combo value.
			if (sender == this.txtDeviceStart)
			{
				Data.Common.DeviceType deviceType = DataManager.GetDeviceType(this.txtDeviceStart.Text);

				if (deviceType != DeviceType.None)
				{
					DataType dataType = (DataType)this.cmbDataType.IntValue;

					//------------------------------------------
					// デバイス種別がワード or ビット型へ変わった場合は、
					// 切り替える前に制御
					//------------------------------------------

					if (deviceType == DeviceType.Word && this.deviceTypeBk != DeviceType.Word)
					{
						this.deviceTypeBk = deviceType;

						dataType = this.wordDataTypeBk;
					}

					if (deviceType == DeviceType.Bit && this.deviceTypeBk != DeviceType.Bit)
					{
						this.deviceTypeBk = deviceType;

						dataType = Data.Common.DataType.Bit;
					}

					// The combo's choices are replaced with the types valid for this device. If
					// the wanted type is not among them, the second key of the sorted map is
					// chosen; for example, with keys 0, 3 and 5 the combo gets 3. With a single
					// key, no value is set.
					SortedList<int, string> dictionaryDataType = DataManager.GetDataTypeMap(this.txtDeviceStart.Text);

					this.cmbDataType.DataMap = dictionaryDataType;

					if (dictionaryDataType.ContainsKey((int)dataType))
					{
						this.cmbDataType.IntValue = (int)dataType;
					}
					else if (dictionaryDataType.Keys.Count > 1)
					{
						this.cmbDataType.IntValue = dictionaryDataType.Keys[1];
					}
				}
			}

			// ValueChanged disables the observed inputs and the restore checkbox. Equal and
			// NotEqual enable the inputs but keep restore off. The ordering operators enable all
			// three. The nested call then sets the restored-value box from the checkbox's Checked
			// state alone.
			if (sender == this.rdoCompareConditionTypeValueChanged
				|| sender == this.rdoCompareConditionTypeEqual
				|| sender == this.rdoCompareConditionTypeNotEqual)
			{
				if (this.rdoCompareConditionTypeValueChanged.Checked)
				{
					this.txtObservedValue.Enabled = false;
					this.cmbObservedBitValueType.Enabled = false;
					this.chkRestore.Enabled = false;
				}
				else if (this.rdoCompareConditionTypeEqual.Checked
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
				this.RedrawControls(this.chkRestore);
			}


			// 複合条件判定のとき
			if (sender == this.rdoEventTypeSimple
				|| sender == this.rdoEventTypeComplex
				|| sender == this.rdoComplexTypeCompare
				|| sender == this.rdoComplexTypeCount
				|| sender == this.rdoComplexTypeOrder
				||	sender == this.rdoCombinationTypeAnd
				|| sender == this.rdoCombinationTypeOr )
			{
				// This is a read-modify-write of the stored condition. A radio group whose buttons
				// are all unchecked leaves its previous value in the data. The restore comment box
				// then follows IsEventConditionLevel for the updated data, and the toolbar is
				// redrawn.
				EventConditionData evtCondDat = this.GetEventConditionData();

				evtCondDat.BComplex = this.rdoEventTypeComplex.BoolValue;

				if (this.rdoComplexTypeCompare.BoolValue)
				{
					evtCondDat.ComplexType = Data.Common.ComplexType.Compare;
				}

				if (this.rdoComplexTypeCount.BoolValue)
				{
					evtCondDat.ComplexType = Data.Common.ComplexType.Count;
				}

				if (this.rdoComplexTypeOrder.BoolValue)
				{
					evtCondDat.ComplexType = Data.Common.ComplexType.Order;
				}

				if (this.rdoCombinationTypeAnd.BoolValue)
				{
					evtCondDat.CombinationType = Data.Common.CombinationType.And;
				}

				if (this.rdoCombinationTypeOr.BoolValue)
				{
					evtCondDat.CombinationType = Data.Common.CombinationType.Or;
				}

				this.SetEventConditionData(evtCondDat);

				if (DataManager.IsEventConditionLevel(evtCondDat))
				{
					this.txtRestoreComment.Enabled = true;
				}
				else
				{
					this.txtRestoreComment.Enabled = false;
				}

				AppManager.GetInstance().RedrawToolBar();

			}

			//差分が選択された時異常時間監視にチェックを入れる
			if (sender == this.rdoOrderTypeDifferentOrder && this.rdoOrderTypeDifferentOrder.Checked)
			{
				// Choosing a different order turns on timeout monitoring, and choosing the
				// complete order turns it off. Only chkTimeout itself as the sender redraws the
				// grid.
				this.chkTimeout.Checked = true;
			}
			//連続が選択された時異常時間監視にチェックを外す
			if (sender == this.rdoOrderTypeComplete && this.rdoOrderTypeComplete.Checked)
			{
				this.chkTimeout.Checked = false;
			}
			if(sender == this.chkTimeout)
			{
				this.RedrawGrid();
			}

			// 単純条件判定のとき
			if (sender == this.rdoCompareConditionTypeEqual
				|| sender == this.rdoCompareConditionTypeNotEqual
				|| sender == this.rdoCompareConditionTypeGreaterThanOrEqual
				|| sender == this.rdoCompareConditionTypeGreaterThan
				|| sender == this.rdoCompareConditionTypeLessThanOrEqual
				|| sender == this.rdoCompareConditionTypeLessThan
				|| sender == this.rdoCompareConditionTypeValueChanged )
			{
				// The simple-mode operator is written back in the same read-modify-write way, and
				// the restore comment box is then re-evaluated.
				EventConditionData evtCondDat = this.GetEventConditionData();

				if (this.rdoCompareConditionTypeEqual.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.Equal;
				}

				if (this.rdoCompareConditionTypeNotEqual.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.NotEqual;
				}

				if (this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.GreaterThanOrEqual;
				}

				if (this.rdoCompareConditionTypeGreaterThan.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.GreaterThan;
				}

				if (this.rdoCompareConditionTypeLessThanOrEqual.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.LessThanOrEqual;
				}

				if (this.rdoCompareConditionTypeLessThan.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.LessThan;
				}

				if (this.rdoCompareConditionTypeValueChanged.BoolValue)
				{
					evtCondDat.SimpleConditionData.CompareConditionType = Data.Common.CompareConditionType.ValueChanged;
				}

				this.SetEventConditionData(evtCondDat);

				if (DataManager.IsEventConditionLevel(evtCondDat))
				{
					this.txtRestoreComment.Enabled = true;
				}
				else
				{
					this.txtRestoreComment.Enabled = false;
				}
			}

			// 条件ラベルの再描画
			this.RedrawLabels(sender);
		}

		/// <summary>
		/// Any comparison radio that is disabled but still checked is unchecked. Only if at least
		/// one was cleared does the given fallback radio become checked, so a still-enabled
		/// selection is kept. Callers pass a radio that they have just enabled.
		/// </summary>
		private void CheckBoolValueCompareConditionType
			(CustomRadioButton rdoCompareConditionType)
		{
			bool isCheckChange = false;

			if (this.rdoCompareConditionTypeEqual.Enabled == false
				&& this.rdoCompareConditionTypeEqual.BoolValue == true)
			{
				this.rdoCompareConditionTypeEqual.BoolValue = false;
				isCheckChange = true;
			}

			if (this.rdoCompareConditionTypeNotEqual.Enabled == false
				&& this.rdoCompareConditionTypeNotEqual.BoolValue == true)
			{
				this.rdoCompareConditionTypeNotEqual.BoolValue = false;
				isCheckChange = true;
			}

			if (this.rdoCompareConditionTypeGreaterThanOrEqual.Enabled == false
				&& this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue == true)
			{
				this.rdoCompareConditionTypeGreaterThanOrEqual.BoolValue = false;
				isCheckChange = true;
			}

			if (this.rdoCompareConditionTypeGreaterThan.Enabled == false
				&& this.rdoCompareConditionTypeGreaterThan.BoolValue == true)
			{
				this.rdoCompareConditionTypeGreaterThan.BoolValue = false;
				isCheckChange = true;
			}

			if (this.rdoCompareConditionTypeLessThanOrEqual.Enabled == false
				&& this.rdoCompareConditionTypeLessThanOrEqual.BoolValue == true)
			{
				this.rdoCompareConditionTypeLessThanOrEqual.BoolValue = false;
				isCheckChange = true;
			}

			if (this.rdoCompareConditionTypeLessThan.Enabled == false
				&& this.rdoCompareConditionTypeLessThan.BoolValue == true)
			{
				this.rdoCompareConditionTypeLessThan.BoolValue = false;
				isCheckChange = true;
			}

			if (this.rdoCompareConditionTypeValueChanged.Enabled == false
				&& this.rdoCompareConditionTypeValueChanged.BoolValue == true)
			{
				this.rdoCompareConditionTypeValueChanged.BoolValue = false;
				isCheckChange = true;
			}

			if (isCheckChange == true)
			{
				rdoCompareConditionType.BoolValue = true;
			}
		}

		/// <summary>
		/// 条件ラベルの再描画処理。
		/// </summary>
		/// <param name="sender">
		/// 呼出し元のコントロール。
		/// </param>
		private void RedrawLabels(object sender)
		{
			// デバイス名テキスト
			if (sender == this.txtDeviceStart 
				&& this.labelRelationType == Data.Common.LabelRelationType.None
				)
			{
				// The device name is filled from the start text only when labelRelationType is
				// None.
				this.txtDeviceName.Text = DataManager.GetDeviceText(this.txtDeviceStart.Text);
			}

			// デバイス終了番号へ結果表示（答えを出せるかどうか）
			DataType cmbDataType = (DataType)this.cmbDataType.IntValue;
			// The end address is recomputed on every call, whatever the sender, but only when a
			// data type is chosen and the CPU index is in 0–63. With CPU -1 the previous text
			// stays. A null result is shown as empty.
			int cmbAccessCpu = this.cmbAccessCpu.IntValue;
			if (cmbDataType != DataType.None && (cmbAccessCpu >= 0 && cmbAccessCpu < 64))
			{
				string endText = DataManager.GetDeviceEnd(this.txtDeviceStart.Text, cmbDataType, this.txtSize.IntValue, cmbAccessCpu);
				if (endText == null)
				{
					endText = "";
				}
				this.txtDeviceEnd.Text = endText;
			}

			// スケーリング変換器名テキスト
			if (sender == this.txtDeviceStart)
			{
				// The scale-transform name is built from the resource format and the start text,
				// and it is cleared to null when the start text is empty.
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

		/// <summary>
		/// グリッドの再描画処理。
		/// </summary>
		private void RedrawGrid()
		{
			// インスタンス取得。
			DataManager.GetInstance();

			// This data and the complex type chosen by GetComplexType decide which grid is filled.
			// The data is also used for the restore-comment check at the end.
			EventConditionData eventConditionData = this.GetEventConditionData();

			Data.Common.ComplexType complexType = this.GetComplexType();

			switch (complexType)
			{
				// 比較
				case Data.Common.ComplexType.Compare:
					EventConditionCompareData[] compareData = eventConditionData.ConditionCompareDataArray;

					for (int rowNum = 0; rowNum < compareData.Length; rowNum++)
					{
						// Data rows start after the grid's fixed rows; for example, with one fixed
						// row, array entry 0 goes to grid row 1.
						int rowPoint = rowNum + this.grdComplexCompare.Rows.Fixed;

						bool isEnabled = true;
						// With high-speed collection, entries from the fifth on (rowNum 4 and up)
						// get the disabled style. Only the condition columns are styled, not the
						// number column.
						if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex) == true)
						{
							// 高速収集なら5件目以降はdisable
							if (rowNum >= 4)
							{
								isEnabled = false;
							}
						}

						if (isEnabled == true)
						{
							this.grdComplexCompare.SetCellStyle(rowPoint, 1, this.cellStyleCompareEnabled);
							this.grdComplexCompare.SetCellStyle(rowPoint, 2, this.cellStyleCompareEnabled);
						}
						else
						{
							this.grdComplexCompare.SetCellStyle(rowPoint, 1, this.cellStyleCompareDisabled);
							this.grdComplexCompare.SetCellStyle(rowPoint, 2, this.cellStyleCompareDisabled);
						}


						// A null entry blanks its cells. The compare grid alone writes the 1-based
						// row number into column 0.
						if (compareData[rowNum] == null)
						{
							this.grdComplexCompare.SetValue(rowPoint, 0, rowNum + 1);
							this.grdComplexCompare.SetValue(rowPoint, 1, "");	// 条件式
							this.grdComplexCompare.SetValue(rowPoint, 2, "");	// 値
						}
						else
						{
							this.grdComplexCompare.SetValue(rowPoint, 0, rowNum + 1);
							this.grdComplexCompare.SetValue(rowPoint, 1, compareData[rowNum].StrConditionType);
							this.grdComplexCompare.SetValue(rowPoint, 2,
								DataManager.GetEventConditionCompareSummary(compareData[rowNum],this._settingType, this._settingIndex));
						}
					}
					break;
				// カウント
				case Data.Common.ComplexType.Count:
					ConditionData[] countData = eventConditionData.ConditionCountDataArray;
					for (int rowNum = 0; rowNum < countData.Length; rowNum++)
					{
						int rowPoint = rowNum + this.grdComplexCount.Rows.Fixed;

						bool isEnabled = true;
						if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex) == true)
						{
							// 高速収集なら5件目以降はdisable
							if (rowNum >= 4)
							{
								isEnabled = false;
							}
						}

						if (isEnabled == true)
						{
							this.grdComplexCount.SetCellStyle(rowPoint, 1, this.cellStyleCountEnabled);
							this.grdComplexCount.SetCellStyle(rowPoint, 2, this.cellStyleCountEnabled);
						}
						else
						{
							this.grdComplexCount.SetCellStyle(rowPoint, 1, this.cellStyleCountDisabled);
							this.grdComplexCount.SetCellStyle(rowPoint, 2, this.cellStyleCountDisabled);
						}


						// Count rows write only columns 1 and 2 and leave column 0 as it is.
						if (countData[rowNum] == null)
						{
							this.grdComplexCount.SetValue(rowPoint, 1, "");
							this.grdComplexCount.SetValue(rowPoint, 2, "");
						}
						else
						{
							this.grdComplexCount.SetValue(rowPoint, 1, countData[rowNum].StrConditionType);
							this.grdComplexCount.SetValue(rowPoint, 2,
								DataManager.GetConditionCountOrderSummary(countData[rowNum],this._settingType, this._settingIndex));
						}
					}
					break;
				// オーダー
				case Data.Common.ComplexType.Order:
					ConditionOrderData[] orderData = eventConditionData.ConditionOrderDataArray;
					for (int rowNum = 0; rowNum < orderData.Length; rowNum++)
					{
						int rowPoint = rowNum + this.grdComplexOrder.Rows.Fixed;

						bool isEnabled = true;
						if (DataManager.GetDeviceDataHighSpeed(this._settingType, this._settingIndex) == true)
						{
							// 高速収集なら5件目以降はdisable
							if (rowNum >= 4)
							{
								isEnabled = false;
							}
						}

						if (isEnabled == true)
						{
							this.grdComplexOrder.SetCellStyle(rowPoint, 1, this.cellStyleOrderEnabled);
							this.grdComplexOrder.SetCellStyle(rowPoint, 2, this.cellStyleOrderEnabled);
							this.grdComplexOrder.SetCellStyle(rowPoint, 3, this.cellStyleOrderEnabled);
							this.grdComplexOrder.SetCellStyle(rowPoint, 4, this.cellStyleOrderEnabled);
						}
						else
						{
							this.grdComplexOrder.SetCellStyle(rowPoint, 1, this.cellStyleOrderDisabled);
							this.grdComplexOrder.SetCellStyle(rowPoint, 2, this.cellStyleOrderDisabled);
							this.grdComplexOrder.SetCellStyle(rowPoint, 3, this.cellStyleOrderDisabled);
							this.grdComplexOrder.SetCellStyle(rowPoint, 4, this.cellStyleOrderDisabled);
						}


						// For order rows, column 4 gets the timeout text through the indexer,
						// while column 3 is not written for non-null entries.
						if (orderData[rowNum] == null)
						{
							this.grdComplexOrder.SetValue(rowPoint, 1, "");
							this.grdComplexOrder.SetValue(rowPoint, 2, "");
							this.grdComplexOrder.SetValue(rowPoint, 3, "");
							this.grdComplexOrder.SetValue(rowPoint, 4, "");
						}
						else
						{
							this.grdComplexOrder.SetValue(rowPoint, 1, orderData[rowNum].ConditionData.StrConditionType);
							this.grdComplexOrder.SetValue(rowPoint, 2,
								DataManager.GetConditionCountOrderSummary(orderData[rowNum].ConditionData,this._settingType, this._settingIndex));
							this.grdComplexOrder[rowPoint, 4] = DataManager.GetNormalLoggingValueText(orderData[rowNum].ITimeout);
						}
					}
					{
						// After the loop, columns 3 and 4 of the first data row are blanked, so
						// the first order step shows no timeout text even if the loop wrote one.
						this.grdComplexOrder[this.grdComplexOrder.Rows.Fixed, 3] = "";
						this.grdComplexOrder[this.grdComplexOrder.Rows.Fixed, 4] = "";
					}
					break;
			}

			// ボタンの再描画。
			this.RedrawButtons();
			this.GetEventConditionData();
      
			// The restore comment box follows the condition data that was read at the start of
			// this redraw.
			if (DataManager.IsEventConditionLevel(eventConditionData))
			{
				this.txtRestoreComment.Enabled = true;
			}
			else
			{
				this.txtRestoreComment.Enabled = false;
			}
		}
	}
}
