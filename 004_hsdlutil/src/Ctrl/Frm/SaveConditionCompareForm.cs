/*
 * Dialog that edits when one logging, event or extended-event setting saves its data: either one
 * simple trigger, or a list of compound conditions joined by OR or AND. The owner sets SettingType
 * and SettingIndex before showing it. Load opens a change transaction on the DataManager singleton
 * and copies the stored values into the controls. Later edits write straight into that pending
 * setting through GetLoggingSaveData and SetLoggingSaveData, while DataChanged, RedrawControls,
 * RedrawGrid and RedrawButtons keep the controls in step. Closing with OK validates and commits;
 * any other close rolls the transaction back, asking first if something changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	public partial class SaveConditionCompareForm : DialogForm
	{
		/// <summary>
		/// Code passed with every error object and message box raised by this dialog.
		/// </summary>
		private const ushort CLASS_CODE = 768;

		/// <summary>
		/// Row 1 is the one data row under the fixed header of the device-data grid, the row that
		/// Load, FormClosing and the validators read and write.
		/// </summary>
		private const int DEVICE_GRID_ROW = 1;

		/// <summary>
		/// Row 1 is the one data row of the value-changed grid, holding the device whose change is
		/// watched.
		/// </summary>
		private const int VALUECHANGED_GRID_ROW = 1;

		/// <summary>
		/// Row 1 is the one data row of the time grid; its five columns hold month, day, hour,
		/// minute and second.
		/// </summary>
		private const int TIME_GRID_ROW = 1;

		/// <summary>
		/// Set by DataChanged and by the device, edit, delete, move and paste handlers, and cleared
		/// at the end of Load. FormClosing asks for confirmation before rolling back only while it
		/// is true.
		/// </summary>
		private bool isChanged;

		/// <summary>
		/// Index into the setting array chosen by _settingType. It stays -1 until the owner sets
		/// SettingIndex, and GetLoggingSaveData indexes with it, so it must be set before the form
		/// loads.
		/// </summary>
		private int _settingIndex = -1;

		/// <summary>
		/// Picks which DataManager setting array GetLoggingSaveData and SetLoggingSaveData use, and
		/// drives the layout: ExEvent hides the device trigger and disables the AND combination.
		/// </summary>
		private SettingType _settingType;

		/// <summary>
		/// Keeps the OR list while the AND combination is shown, so switching back restores it.
		/// DataChanged saves into it when OR is cleared and copies it back when OR is set. Load
		/// seeds it from stored OR data, and a successful close empties it.
		/// </summary>
		private TriggerConditionCompareData[] conditionCompareOrDataArrayBk = new TriggerConditionCompareData[8];

		/// <summary>
		/// Keeps the AND list while the OR combination is shown. It follows the same save-on-clear
		/// and restore-on-set rule in DataChanged as the OR backup.
		/// </summary>
		private TriggerConditionCompareData[] conditionCompareAndDataArrayBk = new TriggerConditionCompareData[8];

		/// <summary>
		/// Style for compound-list rows that can be used; RedrawGrid applies it to columns 1 and 2.
		/// </summary>
		private CellStyle cellStyleCompareEnabled;

		/// <summary>
		/// Grey style RedrawGrid gives to slots from index 4 on when the setting's device data is
		/// high-speed.
		/// </summary>
		private CellStyle cellStyleCompareDisabled;

		/// <summary>
		/// Write-only, and it must be set before ShowDialog, because Load reads it at once.
		/// </summary>
		public SettingType SettingType
		{
			set
			{
				_settingType = value;
			}
		}

		/// <summary>
		/// Write-only, and it must be set before ShowDialog; Load, the grid handlers and the data
		/// accessors all index the settings with it.
		/// </summary>
		public int SettingIndex
		{
			set
			{
				_settingIndex = value;
			}
		}

		/// <summary>
		/// Builds the fixed parts of the dialog once: error-message item names, merged header
		/// cells, row styles and the key-to-text maps for every drop-down column. The device-choice
		/// columns are filled later by RedrawComboList, because their entries depend on the setting
		/// being edited.
		/// </summary>
		public SaveConditionCompareForm()
		{
			InitializeComponent();
			// The ItemName texts are the labels that CheckRequired and CheckConsistency put into
			// their error messages, and they override the placeholder text set in the designer.
			grdDeviceData.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormGrdDeviceDataItemName;
			grdValueChanged.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormGrdValueChangedItemName;
			grdTimeSpecify.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormGrdTimeSpecifyItemName;
			txtConstantInterval.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormTxtConstantIntervalItemName;
			grdComplexCompare.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormGrdComplexCompareItemName;
			cmbIntervalTime.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormCmbIntervalTimeItemName;
			cmbIntervalTimeUnit.ItemName = global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SaveConditionCompareFormCmbIntervalTimeUnitItemName;
			// Header cells 0–1 and 4–5 of the device grid become one header cell each. Columns 1
			// and 5 are the button columns handled by grdDeviceData_CellButtonClick, next to the
			// device combos in columns 0 and 4.
			grdDeviceData.MergedRanges.Add(grdDeviceData.GetCellRange(0, 0, 0, 1));
			grdDeviceData.MergedRanges.Add(grdDeviceData.GetCellRange(0, 4, 0, 5));
			grdValueChanged.MergedRanges.Add(grdDeviceData.GetCellRange(0, 0, 0, 1));
			// The two styles are registered by name on the compound grid, so RedrawGrid can switch
			// rows between them without creating new styles on each redraw.
			cellStyleCompareEnabled = grdComplexCompare.Styles.Add("Enabled");
			cellStyleCompareEnabled.BackColor = Color.AliceBlue;
			cellStyleCompareDisabled = grdComplexCompare.Styles.Add("Disabled");
			cellStyleCompareDisabled.BackColor = Color.LightGray;
			// Keys are the stored numeric codes and values are the shown text. With DataType sbyte
			// the cell holds an sbyte, which FormClosing unboxes straight into
			// CompareConditionType. Key 0 maps to the None text, which CheckRequired rejects.
			SortedList<sbyte, string> sortedList = new SortedList<sbyte, string>();
			sortedList.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNoneText);
			sortedList.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeEqualText);
			sortedList.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeNotEqualText);
			sortedList.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
			sortedList.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeGreaterThanText);
			sortedList.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeLessThanOrEqualText);
			sortedList.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareConditionTypeLessThanText);
			grdDeviceData.Cols[2].DataType = typeof(sbyte);
			grdDeviceData.Cols[2].DataMap = sortedList;
			// Compare target choices for column 3. RedrawTargetValue reads this column: DeviceData
			// shows the target device columns, other choices show the bit value or the constant
			// text.
			SortedList<sbyte, string> sortedList2 = new SortedList<sbyte, string>();
			sortedList2.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareTargetTypeNoneText);
			sortedList2.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareTargetTypeDeviceDataText);
			sortedList2.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CompareTargetTypeConstantText);
			grdDeviceData.Cols[3].DataType = typeof(sbyte);
			grdDeviceData.Cols[3].DataMap = sortedList2;
			// Bit comparison value for column 6, which RedrawTargetValue shows only when the
			// chosen device is a bit device and the target is not device data.
			SortedList<sbyte, string> sortedList3 = new SortedList<sbyte, string>();
			sortedList3.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.BitValueTypeNoneText);
			sortedList3.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.BitValueTypeOnText);
			sortedList3.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.BitValueTypeOffText);
			grdDeviceData.Cols[6].DataType = typeof(sbyte);
			grdDeviceData.Cols[6].DataMap = sortedList3;
			// Column 7 takes a typed constant through a character text box of at most 16
			// characters. It is shown when the target is not device data and the chosen device is
			// not a bit device.
			CustomTextBox customTextBox = new CustomCharTextBox();
			customTextBox.MaxLength = 16;
			grdDeviceData.Cols[7].Editor = customTextBox;
			// Interval lengths offered by cmbIntervalTime. The key is the number stored in
			// IIntervalTime, so only these values can be picked: 1–6, 8, 10, 12, 15, 20, 24, 30
			// and 60. Key 0 is the None entry, which CheckRequired rejects.
			SortedList<int, string> sortedList4 = new SortedList<int, string>();
			sortedList4.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeNoneText);
			sortedList4.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue01Text);
			sortedList4.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue02Text);
			sortedList4.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue03Text);
			sortedList4.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue04Text);
			sortedList4.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue05Text);
			sortedList4.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue06Text);
			sortedList4.Add(8, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue08Text);
			sortedList4.Add(10, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue10Text);
			sortedList4.Add(12, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue12Text);
			sortedList4.Add(15, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue15Text);
			sortedList4.Add(20, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue20Text);
			sortedList4.Add(24, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue24Text);
			sortedList4.Add(30, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue30Text);
			sortedList4.Add(60, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeValueTypeValue60Text);
			cmbIntervalTime.DataMap = sortedList4;
			// IntValue 0 selects the None entry, so the box starts empty until Load writes the
			// stored value.
			cmbIntervalTime.IntValue = 0;
			// Time unit of the interval. FormClosing casts the chosen int key through sbyte into
			// TimeUnitType, and CheckConsistency checks length and unit together.
			SortedList<int, string> sortedList5 = new SortedList<int, string>();
			sortedList5.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeUnitTypeNoneText);
			sortedList5.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeUnitTypeHourText);
			sortedList5.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeUnitTypeMinuteText);
			sortedList5.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.TimeUnitTypeSecondText);
			cmbIntervalTimeUnit.DataMap = sortedList5;
			cmbIntervalTimeUnit.IntValue = 0;
			// Month column of the time grid: keys 1–12 are the months, 127 the Any text and 0
			// None.
			SortedList<sbyte, string> sortedList6 = new SortedList<sbyte, string>();
			sortedList6.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeNoneText);
			sortedList6.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeJanuaryText);
			sortedList6.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeFebruaryText);
			sortedList6.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeMarchText);
			sortedList6.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeAprilText);
			sortedList6.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeMayText);
			sortedList6.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeJuneText);
			sortedList6.Add(7, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeJulyText);
			sortedList6.Add(8, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeAugustText);
			sortedList6.Add(9, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeSeptemberText);
			sortedList6.Add(10, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeOctoberText);
			sortedList6.Add(11, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeNovemberText);
			sortedList6.Add(12, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeDecemberText);
			sortedList6.Add(127, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MonthTypeAnyText);
			grdTimeSpecify.Cols[0].DataType = typeof(sbyte);
			grdTimeSpecify.Cols[0].DataMap = sortedList6;
			// Day column: keys 1–31 are days, 32 the Last text, 127 Any and 0 None. Whether a
			// month and day fit together is checked only at close, by DataManager.CheckDate.
			SortedList<sbyte, string> sortedList7 = new SortedList<sbyte, string>();
			sortedList7.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeNoneText);
			sortedList7.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay01Text);
			sortedList7.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay02Text);
			sortedList7.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay03Text);
			sortedList7.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay04Text);
			sortedList7.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay05Text);
			sortedList7.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay06Text);
			sortedList7.Add(7, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay07Text);
			sortedList7.Add(8, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay08Text);
			sortedList7.Add(9, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay09Text);
			sortedList7.Add(10, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay10Text);
			sortedList7.Add(11, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay11Text);
			sortedList7.Add(12, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay12Text);
			sortedList7.Add(13, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay13Text);
			sortedList7.Add(14, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay14Text);
			sortedList7.Add(15, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay15Text);
			sortedList7.Add(16, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay16Text);
			sortedList7.Add(17, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay17Text);
			sortedList7.Add(18, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay18Text);
			sortedList7.Add(19, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay19Text);
			sortedList7.Add(20, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay20Text);
			sortedList7.Add(21, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay21Text);
			sortedList7.Add(22, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay22Text);
			sortedList7.Add(23, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay23Text);
			sortedList7.Add(24, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay24Text);
			sortedList7.Add(25, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay25Text);
			sortedList7.Add(26, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay26Text);
			sortedList7.Add(27, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay27Text);
			sortedList7.Add(28, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay28Text);
			sortedList7.Add(29, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay29Text);
			sortedList7.Add(30, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay30Text);
			sortedList7.Add(31, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeDay31Text);
			sortedList7.Add(32, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeLastText);
			sortedList7.Add(127, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DayTypeAnyText);
			grdTimeSpecify.Cols[1].DataType = typeof(sbyte);
			grdTimeSpecify.Cols[1].DataMap = sortedList7;
			// Hour column uses -1 for None because 0 is a real hour. The minute and second maps
			// below follow the same rule.
			SortedList<sbyte, string> sortedList8 = new SortedList<sbyte, string>();
			sortedList8.Add(-1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeNoneText);
			sortedList8.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour00Text);
			sortedList8.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour01Text);
			sortedList8.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour02Text);
			sortedList8.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour03Text);
			sortedList8.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour04Text);
			sortedList8.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour05Text);
			sortedList8.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour06Text);
			sortedList8.Add(7, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour07Text);
			sortedList8.Add(8, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour08Text);
			sortedList8.Add(9, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour09Text);
			sortedList8.Add(10, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour10Text);
			sortedList8.Add(11, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour11Text);
			sortedList8.Add(12, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour12Text);
			sortedList8.Add(13, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour13Text);
			sortedList8.Add(14, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour14Text);
			sortedList8.Add(15, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour15Text);
			sortedList8.Add(16, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour16Text);
			sortedList8.Add(17, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour17Text);
			sortedList8.Add(18, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour18Text);
			sortedList8.Add(19, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour19Text);
			sortedList8.Add(20, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour20Text);
			sortedList8.Add(21, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour21Text);
			sortedList8.Add(22, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour22Text);
			sortedList8.Add(23, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeHour23Text);
			sortedList8.Add(127, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.HourTypeAnyText);
			grdTimeSpecify.Cols[2].DataType = typeof(sbyte);
			grdTimeSpecify.Cols[2].DataMap = sortedList8;
			// Minute column: -1 None, 0–59 the minutes, 127 Any.
			SortedList<sbyte, string> sortedList9 = new SortedList<sbyte, string>();
			sortedList9.Add(-1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeNoneText);
			sortedList9.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute00Text);
			sortedList9.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute01Text);
			sortedList9.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute02Text);
			sortedList9.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute03Text);
			sortedList9.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute04Text);
			sortedList9.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute05Text);
			sortedList9.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute06Text);
			sortedList9.Add(7, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute07Text);
			sortedList9.Add(8, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute08Text);
			sortedList9.Add(9, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute09Text);
			sortedList9.Add(10, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute10Text);
			sortedList9.Add(11, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute11Text);
			sortedList9.Add(12, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute12Text);
			sortedList9.Add(13, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute13Text);
			sortedList9.Add(14, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute14Text);
			sortedList9.Add(15, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute15Text);
			sortedList9.Add(16, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute16Text);
			sortedList9.Add(17, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute17Text);
			sortedList9.Add(18, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute18Text);
			sortedList9.Add(19, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute19Text);
			sortedList9.Add(20, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute20Text);
			sortedList9.Add(21, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute21Text);
			sortedList9.Add(22, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute22Text);
			sortedList9.Add(23, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute23Text);
			sortedList9.Add(24, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute24Text);
			sortedList9.Add(25, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute25Text);
			sortedList9.Add(26, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute26Text);
			sortedList9.Add(27, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute27Text);
			sortedList9.Add(28, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute28Text);
			sortedList9.Add(29, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute29Text);
			sortedList9.Add(30, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute30Text);
			sortedList9.Add(31, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute31Text);
			sortedList9.Add(32, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute32Text);
			sortedList9.Add(33, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute33Text);
			sortedList9.Add(34, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute34Text);
			sortedList9.Add(35, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute35Text);
			sortedList9.Add(36, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute36Text);
			sortedList9.Add(37, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute37Text);
			sortedList9.Add(38, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute38Text);
			sortedList9.Add(39, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute39Text);
			sortedList9.Add(40, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute40Text);
			sortedList9.Add(41, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute41Text);
			sortedList9.Add(42, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute42Text);
			sortedList9.Add(43, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute43Text);
			sortedList9.Add(44, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute44Text);
			sortedList9.Add(45, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute45Text);
			sortedList9.Add(46, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute46Text);
			sortedList9.Add(47, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute47Text);
			sortedList9.Add(48, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute48Text);
			sortedList9.Add(49, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute49Text);
			sortedList9.Add(50, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute50Text);
			sortedList9.Add(51, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute51Text);
			sortedList9.Add(52, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute52Text);
			sortedList9.Add(53, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute53Text);
			sortedList9.Add(54, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute54Text);
			sortedList9.Add(55, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute55Text);
			sortedList9.Add(56, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute56Text);
			sortedList9.Add(57, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute57Text);
			sortedList9.Add(58, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute58Text);
			sortedList9.Add(59, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeMinute59Text);
			sortedList9.Add(127, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.MinuteTypeAnyText);
			grdTimeSpecify.Cols[3].DataType = typeof(sbyte);
			grdTimeSpecify.Cols[3].DataMap = sortedList9;
			// Second column: -1 None and 0–59. Unlike the other time columns it has no Any entry.
			SortedList<sbyte, string> sortedList10 = new SortedList<sbyte, string>();
			sortedList10.Add(-1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeNoneText);
			sortedList10.Add(0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond00Text);
			sortedList10.Add(1, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond01Text);
			sortedList10.Add(2, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond02Text);
			sortedList10.Add(3, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond03Text);
			sortedList10.Add(4, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond04Text);
			sortedList10.Add(5, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond05Text);
			sortedList10.Add(6, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond06Text);
			sortedList10.Add(7, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond07Text);
			sortedList10.Add(8, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond08Text);
			sortedList10.Add(9, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond09Text);
			sortedList10.Add(10, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond10Text);
			sortedList10.Add(11, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond11Text);
			sortedList10.Add(12, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond12Text);
			sortedList10.Add(13, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond13Text);
			sortedList10.Add(14, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond14Text);
			sortedList10.Add(15, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond15Text);
			sortedList10.Add(16, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond16Text);
			sortedList10.Add(17, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond17Text);
			sortedList10.Add(18, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond18Text);
			sortedList10.Add(19, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond19Text);
			sortedList10.Add(20, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond20Text);
			sortedList10.Add(21, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond21Text);
			sortedList10.Add(22, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond22Text);
			sortedList10.Add(23, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond23Text);
			sortedList10.Add(24, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond24Text);
			sortedList10.Add(25, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond25Text);
			sortedList10.Add(26, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond26Text);
			sortedList10.Add(27, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond27Text);
			sortedList10.Add(28, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond28Text);
			sortedList10.Add(29, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond29Text);
			sortedList10.Add(30, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond30Text);
			sortedList10.Add(31, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond31Text);
			sortedList10.Add(32, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond32Text);
			sortedList10.Add(33, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond33Text);
			sortedList10.Add(34, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond34Text);
			sortedList10.Add(35, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond35Text);
			sortedList10.Add(36, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond36Text);
			sortedList10.Add(37, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond37Text);
			sortedList10.Add(38, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond38Text);
			sortedList10.Add(39, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond39Text);
			sortedList10.Add(40, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond40Text);
			sortedList10.Add(41, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond41Text);
			sortedList10.Add(42, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond42Text);
			sortedList10.Add(43, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond43Text);
			sortedList10.Add(44, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond44Text);
			sortedList10.Add(45, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond45Text);
			sortedList10.Add(46, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond46Text);
			sortedList10.Add(47, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond47Text);
			sortedList10.Add(48, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond48Text);
			sortedList10.Add(49, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond49Text);
			sortedList10.Add(50, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond50Text);
			sortedList10.Add(51, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond51Text);
			sortedList10.Add(52, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond52Text);
			sortedList10.Add(53, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond53Text);
			sortedList10.Add(54, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond54Text);
			sortedList10.Add(55, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond55Text);
			sortedList10.Add(56, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond56Text);
			sortedList10.Add(57, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond57Text);
			sortedList10.Add(58, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond58Text);
			sortedList10.Add(59, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.SecondTypeSecond59Text);
			grdTimeSpecify.Cols[4].DataType = typeof(sbyte);
			grdTimeSpecify.Cols[4].DataMap = sortedList10;
		}

		/// <summary>
		/// Fills the controls from the stored setting inside a fresh change transaction and then
		/// lays out the form. Every later read and write in this dialog goes to the data opened
		/// here.
		/// </summary>
		private void SaveConditionCompareForm_Load(object sender, EventArgs e)
		{
			DataManager instance = DataManager.GetInstance();
			// The transaction is opened before anything touches the settings, so FormClosing can
			// commit or roll back every edit made while the dialog is open.
			instance.StartChange();
			// OptimizeDeviceData runs for this setting before RedrawComboList reads its device
			// data array.
			DataManager.OptimizeDeviceData(_settingType, _settingIndex);
			RedrawComboList();
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			// Seeds only the backup that matches the stored combination, so the first switch to
			// the other combination starts from an empty list. Example: a stored OR list with
			// entries in its first two slots fills the OR backup, and the AND backup stays eight
			// nulls.
			if (loggingSaveData.BComplex && loggingSaveData.CombinationType == CombinationType.Or)
			{
				Array.Copy(loggingSaveData.ConditionCompareDataArray, conditionCompareOrDataArrayBk, loggingSaveData.ConditionCompareDataArray.Length);
			}
			else if (loggingSaveData.BComplex && loggingSaveData.CombinationType == CombinationType.And)
			{
				Array.Copy(loggingSaveData.ConditionCompareDataArray, conditionCompareAndDataArrayBk, loggingSaveData.ConditionCompareDataArray.Length);
			}
			rdoTriggerTypeSimple.BoolValue = !loggingSaveData.BComplex;
			rdoTriggerTypeComplex.BoolValue = loggingSaveData.BComplex;
			// A missing simple condition is replaced with a new object so the field reads below do
			// not meet null.
			if (loggingSaveData.SimpleConditionData == null)
			{
				loggingSaveData.SimpleConditionData = new TriggerConditionCompareData();
			}
			// ExEvent settings have no device trigger, since RedrawControls hides that radio
			// button, so a stored Device choice is shown as Cycle.
			if (_settingType == SettingType.ExEvent && loggingSaveData.SimpleConditionData.TriggerConditionType == TriggerConditionType.Device)
			{
				loggingSaveData.SimpleConditionData.TriggerConditionType = TriggerConditionType.Cycle;
			}
			TriggerConditionCompareData simpleConditionData = loggingSaveData.SimpleConditionData;
			// Each trigger radio button is set from a comparison with the stored trigger type. The
			// Unit radio has no input control of its own.
			rdoTriggerConditionTypeDevice.BoolValue = (simpleConditionData.TriggerConditionType == TriggerConditionType.Device);
			rdoTriggerConditionTypeCycle.BoolValue = (simpleConditionData.TriggerConditionType == TriggerConditionType.Cycle);
			rdoTriggerConditionTypeInterval.BoolValue = (simpleConditionData.TriggerConditionType == TriggerConditionType.Interval);
			rdoTriggerConditionTypeTime.BoolValue = (simpleConditionData.TriggerConditionType == TriggerConditionType.Time);
			rdoTriggerConditionTypeUnit.BoolValue = (simpleConditionData.TriggerConditionType == TriggerConditionType.Unit);
			rdoCompareTypeCompare.BoolValue = (simpleConditionData.ConditionData.CompareType == CompareType.Compare);
			rdoCompareTypeValueChanged.BoolValue = (simpleConditionData.ConditionData.CompareType == CompareType.ValueChanged);
			// Cells are written using the column layout of the device grid: 0 device, 2 compare
			// condition, 3 target type, 4 target device, 6 bit value, 7 constant text. Columns 1
			// and 5 hold buttons and no data.
			grdDeviceData.SetValue(1, 0, simpleConditionData.ConditionData.IDeviceDataIndex);
			grdDeviceData.SetValue(1, 2, simpleConditionData.ConditionData.CompareConditionType);
			grdDeviceData.SetValue(1, 3, simpleConditionData.ConditionData.CompareTargetType);
			grdDeviceData.SetValue(1, 4, simpleConditionData.ConditionData.IDeviceDataTargetIndex);
			grdDeviceData.SetValue(1, 6, simpleConditionData.ConditionData.BitValueType);
			grdDeviceData.SetValue(1, 7, simpleConditionData.ConditionData.StrValue);
			grdValueChanged.SetValue(1, 0, simpleConditionData.ConditionData.IDeviceDataValueChangedIndex);
			// Interval controls take their stored numbers directly as combo keys, and the unit
			// enum is widened to int.
			txtConstantInterval.IntValue = simpleConditionData.IConstantInterval;
			cmbIntervalTime.IntValue = simpleConditionData.IIntervalTime;
			cmbIntervalTimeUnit.IntValue = (int)simpleConditionData.IntervalTimeUnitType;
			// The five time parts go into columns 0–4 of the time grid, where the constructor's
			// maps show them as text.
			grdTimeSpecify.SetValue(1, 0, simpleConditionData.MonthType);
			grdTimeSpecify.SetValue(1, 1, simpleConditionData.DayType);
			grdTimeSpecify.SetValue(1, 2, simpleConditionData.HourType);
			grdTimeSpecify.SetValue(1, 3, simpleConditionData.MinuteType);
			grdTimeSpecify.SetValue(1, 4, simpleConditionData.SecondType);
			// The combination radios are set even when the stored trigger is simple, so switching
			// to compound later shows the stored choice.
			rdoComplexTypeOr.BoolValue = (loggingSaveData.CombinationType == CombinationType.Or);
			rdoComplexTypeAnd.BoolValue = (loggingSaveData.CombinationType == CombinationType.And);
			// RedrawGrid fills the compound list before RedrawControls(null) applies the one-time
			// ExEvent layout and the visibility cascade.
			RedrawGrid();
			RedrawControls(null);
			// Cleared last, because the control assignments above can raise DataChanged, which
			// sets the flag.
			isChanged = false;
		}

		/// <summary>
		/// OK path: finish any cell edit, check required input, write the controls into the
		/// setting, check consistency, then commit. Each failure cancels the close and keeps the
		/// transaction open. Any other close rolls the transaction back, asking first if isChanged
		/// is set.
		/// </summary>
		private void SaveConditionCompareForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (((Form)sender).DialogResult == DialogResult.OK)
			{
				// A cell editor is still open on the device grid, so the close is cancelled and
				// focus returned to the grid instead of reading its values now; the user has to
				// press OK again.
				if (grdDeviceData.Editor != null)
				{
					grdDeviceData.Focus();
					e.Cancel = true;
				}
				else
				{
					// CheckRequired has already shown its messages, so returning keeps the dialog
					// open with nothing written.
					if (!CheckRequired())
					{
						e.Cancel = true;
						return;
					}
					DataManager instance = DataManager.GetInstance();
					LoggingSaveData loggingSaveData = GetLoggingSaveData();
					// The simple trigger is stored from the controls; fields of trigger types not
					// chosen are still written from their controls.
					if (rdoTriggerTypeSimple.BoolValue)
					{
						loggingSaveData.BComplex = false;
						if (loggingSaveData.SimpleConditionData == null)
						{
							loggingSaveData.SimpleConditionData = new TriggerConditionCompareData();
						}
						TriggerConditionCompareData simpleConditionData = loggingSaveData.SimpleConditionData;
						// At most one of these radio buttons is checked, so the matching if sets
						// the type and the others leave it alone.
						if (rdoTriggerConditionTypeDevice.BoolValue)
						{
							simpleConditionData.TriggerConditionType = TriggerConditionType.Device;
						}
						if (rdoTriggerConditionTypeCycle.BoolValue)
						{
							simpleConditionData.TriggerConditionType = TriggerConditionType.Cycle;
						}
						if (rdoTriggerConditionTypeInterval.BoolValue)
						{
							simpleConditionData.TriggerConditionType = TriggerConditionType.Interval;
						}
						if (rdoTriggerConditionTypeTime.BoolValue)
						{
							simpleConditionData.TriggerConditionType = TriggerConditionType.Time;
						}
						if (rdoTriggerConditionTypeUnit.BoolValue)
						{
							simpleConditionData.TriggerConditionType = TriggerConditionType.Unit;
						}
						// The compare type is written whatever trigger is chosen; it matters only
						// for the device trigger.
						if (rdoCompareTypeCompare.BoolValue)
						{
							simpleConditionData.ConditionData.CompareType = CompareType.Compare;
						}
						if (rdoCompareTypeValueChanged.BoolValue)
						{
							simpleConditionData.ConditionData.CompareType = CompareType.ValueChanged;
						}
						// Values are unboxed using the column DataTypes set in the constructor and
						// RedrawComboList: int for the device columns 0 and 4, and sbyte-based
						// enums for the others.
						simpleConditionData.ConditionData.IDeviceDataIndex = (int)grdDeviceData.GetValue(1, 0);
						simpleConditionData.ConditionData.CompareConditionType = (CompareConditionType)grdDeviceData.GetValue(1, 2);
						simpleConditionData.ConditionData.CompareTargetType = (CompareTargetType)grdDeviceData.GetValue(1, 3);
						simpleConditionData.ConditionData.IDeviceDataTargetIndex = (int)grdDeviceData.GetValue(1, 4);
						simpleConditionData.ConditionData.BitValueType = (BitValueType)grdDeviceData.GetValue(1, 6);
						simpleConditionData.ConditionData.StrValue = (string)grdDeviceData.GetValue(1, 7);
						// The value-changed device index is stored next to the comparison fields
						// in the same ConditionData.
						simpleConditionData.ConditionData.IDeviceDataValueChangedIndex = (int)grdValueChanged.GetValue(1, 0);
						simpleConditionData.IConstantInterval = txtConstantInterval.IntValue;
						simpleConditionData.IIntervalTime = cmbIntervalTime.IntValue;
						// The combo key is an int, so it is narrowed to sbyte before the cast to
						// TimeUnitType.
						simpleConditionData.IntervalTimeUnitType = (TimeUnitType)(sbyte)cmbIntervalTimeUnit.IntValue;
						simpleConditionData.MonthType = (MonthType)grdTimeSpecify.GetValue(1, 0);
						simpleConditionData.DayType = (DayType)grdTimeSpecify.GetValue(1, 1);
						simpleConditionData.HourType = (HourType)grdTimeSpecify.GetValue(1, 2);
						simpleConditionData.MinuteType = (MinuteType)grdTimeSpecify.GetValue(1, 3);
						simpleConditionData.SecondType = (SecondType)grdTimeSpecify.GetValue(1, 4);
						// Choosing the simple trigger discards the compound list: a new array of
						// the same length, with every slot null, replaces it.
						loggingSaveData.ConditionCompareDataArray = new TriggerConditionCompareData[loggingSaveData.ConditionCompareDataArray.Length];
					}
					else
					{
						// Choosing the compound trigger sets the simple condition to null. The
						// compound entries were already written to the setting by the edit, move,
						// delete and paste handlers.
						loggingSaveData.BComplex = true;
						loggingSaveData.SimpleConditionData = null;
						if (rdoComplexTypeOr.BoolValue)
						{
							loggingSaveData.CombinationType = CombinationType.Or;
						}
						if (rdoComplexTypeAnd.BoolValue)
						{
							loggingSaveData.CombinationType = CombinationType.And;
						}
					}
					// The result is written to the pending setting before the consistency check,
					// because CheckConsistency reads it back through GetLoggingSaveData. If the
					// check fails the dialog stays open and the written values stay in the open
					// transaction.
					SetLoggingSaveData(loggingSaveData);
					if (!CheckConsistency())
					{
						e.Cancel = true;
					}
					else
					{
						// After a passing check, OptimizeDeviceData runs again and both
						// combination backups are emptied before the commit.
						DataManager.OptimizeDeviceData(_settingType, _settingIndex);
						conditionCompareOrDataArrayBk = new TriggerConditionCompareData[8];
						conditionCompareAndDataArrayBk = new TriggerConditionCompareData[8];
						try
						{
							// A commit failure arrives as an AppException; its message is shown
							// and the close is cancelled, so the user can change the input or
							// cancel.
							instance.Commit();
						}
						catch (AppException ex)
						{
							ex.ShowMessageBox(CLASS_CODE, 0);
							e.Cancel = true;
						}
					}
				}
			}
			else if (isChanged)
			{
				// Cancel, Esc or the close box after edits asks before discarding; any answer but
				// OK keeps the dialog open with the changes.
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DialogCancelConfirmMessage);
				if (ctrlError.ShowMessageBox() != DialogResult.OK)
				{
					e.Cancel = true;
				}
				else
				{
					DataManager instance2 = DataManager.GetInstance();
					instance2.Rollback();
				}
			}
			else
			{
				// Nothing changed, yet the transaction opened in Load is still rolled back so it
				// does not stay open.
				DataManager instance3 = DataManager.GetInstance();
				instance3.Rollback();
			}
		}

		/// <summary>
		/// Gathers every missing required value into one list and shows them together, returning
		/// false when any are missing. Only enabled controls and visible grid columns are checked,
		/// so the rules follow whatever RedrawControls and RedrawTargetValue last set.
		/// </summary>
		private bool CheckRequired()
		{
			List<AppError> list = new List<AppError>();
			if (rdoTriggerTypeSimple.Checked)
			{
				if (grdDeviceData.Enabled)
				{
					// A device index cell counts as empty when it is null, -1 or int.MaxValue.
					if (grdDeviceData[1, 0] == null || (int)grdDeviceData[1, 0] == -1 || (int)grdDeviceData[1, 0] == int.MaxValue)
					{
						string strItemDisplayName = $"{grdDeviceData.ItemName}[{Properties.Resources.DeviceDataGridColDeviceDataIndexText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName));
					}
					if (grdDeviceData[1, 2] == null || (CompareConditionType)grdDeviceData[1, 2] == CompareConditionType.None)
					{
						string strItemDisplayName2 = $"{grdDeviceData.ItemName}[{Properties.Resources.DeviceDataGridColCompareConditionTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName2));
					}
					if (grdDeviceData[1, 3] == null || (CompareTargetType)grdDeviceData[1, 3] == CompareTargetType.None)
					{
						string strItemDisplayName3 = $"{grdDeviceData.ItemName}[{Properties.Resources.DeviceDataGridColCompareTargetTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName3));
					}
					// The target device in column 4 is required only while RedrawTargetValue shows
					// it, that is, when the target type is device data.
					if (grdDeviceData.Cols[4].Visible && (grdDeviceData[1, 4] == null || (int)grdDeviceData[1, 4] == -1 || (int)grdDeviceData[1, 4] == int.MaxValue))
					{
						string strItemDisplayName4 = $"{grdDeviceData.ItemName}[{Properties.Resources.DeviceDataGridColDeviceDataTargetIndexText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName4));
					}
					// The bit value in column 6 is required only while it is visible, that is, for
					// a bit device compared with a value rather than another device.
					if (grdDeviceData.Cols[6].Visible && (grdDeviceData[1, 6] == null || (BitValueType)grdDeviceData[1, 6] == BitValueType.None))
					{
						string strItemDisplayName5 = $"{grdDeviceData.ItemName}[{Properties.Resources.DeviceDataGridColDeviceDataTargetIndexText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName5));
					}
					// The typed constant uses the plain required error rather than the combo-box
					// one, because it is entered as text.
					if (grdDeviceData.Cols[7].Visible && string.IsNullOrEmpty((string)grdDeviceData[1, 7]))
					{
						string strItemDisplayName6 = $"{grdDeviceData.ItemName}[{Properties.Resources.DeviceDataGridColDeviceDataTargetIndexText}]";
						list.Add(new DataRequiredError(CLASS_CODE, 0, strItemDisplayName6));
					}
				}
				// The value-changed device is checked only while its grid is enabled, that is,
				// while the value-changed compare type is checked.
				if (grdValueChanged.Enabled && (grdValueChanged[1, 0] == null || (int)grdValueChanged[1, 0] == -1 || (int)grdValueChanged[1, 0] == int.MaxValue))
				{
					string strItemDisplayName7 = $"{grdValueChanged.ItemName}[{Properties.Resources.ValueChangedGridColDeviceDataIndexText}]";
					list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName7));
				}
				// Only emptiness is tested here; the Min and Max set in the designer are not read
				// by this method.
				if (txtConstantInterval.Enabled && string.IsNullOrEmpty(txtConstantInterval.Text))
				{
					list.Add(new DataRequiredError(CLASS_CODE, 0, txtConstantInterval.ItemName));
				}
				// Key 0 is the None entry of both interval combos, so an unselected box fails.
				if (cmbIntervalTime.Enabled && cmbIntervalTime.IntValue == 0)
				{
					list.Add(new DataRequiredError(CLASS_CODE, 0, cmbIntervalTime.ItemName));
				}
				if (cmbIntervalTimeUnit.Enabled && cmbIntervalTimeUnit.IntValue == 0)
				{
					list.Add(new DataRequiredError(CLASS_CODE, 0, cmbIntervalTimeUnit.ItemName));
				}
				// All five time columns must be set, each against its own None key: 0 for month
				// and day, -1 for hour, minute and second.
				if (grdTimeSpecify.Enabled)
				{
					if (grdTimeSpecify[1, 0] == null || (MonthType)grdTimeSpecify[1, 0] == MonthType.None)
					{
						string strItemDisplayName8 = $"{grdTimeSpecify.ItemName}[{Properties.Resources.TimeSpecifyGridColMonthTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName8));
					}
					if (grdTimeSpecify[1, 1] == null || (DayType)grdTimeSpecify[1, 1] == DayType.None)
					{
						string strItemDisplayName9 = $"{grdTimeSpecify.ItemName}[{Properties.Resources.TimeSpecifyGridColDayTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName9));
					}
					if (grdTimeSpecify[1, 2] == null || (HourType)grdTimeSpecify[1, 2] == HourType.None)
					{
						string strItemDisplayName10 = $"{grdTimeSpecify.ItemName}[{Properties.Resources.TimeSpecifyGridColHourTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName10));
					}
					if (grdTimeSpecify[1, 3] == null || (MinuteType)grdTimeSpecify[1, 3] == MinuteType.None)
					{
						string strItemDisplayName11 = $"{grdTimeSpecify.ItemName}[{Properties.Resources.TimeSpecifyGridColMinuteTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName11));
					}
					if (grdTimeSpecify[1, 4] == null || (SecondType)grdTimeSpecify[1, 4] == SecondType.None)
					{
						string strItemDisplayName12 = $"{grdTimeSpecify.ItemName}[{Properties.Resources.TimeSpecifyGridColSecondTypeText}]";
						list.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, strItemDisplayName12));
					}
				}
			}
			else
			{
				// In compound mode the only rule is that at least one slot holds a condition.
				// Empty slots between entries are allowed.
				LoggingSaveData loggingSaveData = GetLoggingSaveData();
				int count = 0;
				TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
				foreach (TriggerConditionCompareData triggerConditionCompareData in conditionCompareDataArray)
				{
					if (triggerConditionCompareData != null)
					{
						count++;
					}
				}
				if (count == 0)
				{
					list.Add(new DataRequiredError(CLASS_CODE, 0, grdComplexCompare.ItemName));
				}
			}
			// Every collected error is shown in one message box, and the caller then keeps the
			// dialog open.
			AppCheckResult appCheckResult = new AppCheckResult(list);
			if (appCheckResult.IsError)
			{
				appCheckResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs checks that need DataManager rules, on the simple trigger only. It stops at the
		/// first failing check, shows its message and returns false. Compound entries are not
		/// checked here.
		/// </summary>
		private bool CheckConsistency()
		{
			DataManager instance = DataManager.GetInstance();
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (!loggingSaveData.BComplex)
			{
				TriggerConditionCompareData simpleConditionData = loggingSaveData.SimpleConditionData;
				// Device triggers: DataManager.CheckConditionData checks the comparison against
				// this setting's data.
				if (simpleConditionData.TriggerConditionType == TriggerConditionType.Device)
				{
					ConditionData conditionData = simpleConditionData.ConditionData;
					AppCheckResult appCheckResult = DataManager.CheckConditionData(conditionData, _settingType, _settingIndex);
					if (appCheckResult.IsError)
					{
						appCheckResult.ShowMessageBox(CLASS_CODE, 0);
						return false;
					}
				}
				// Time triggers: month and day are checked as a pair. The message quotes the
				// displayed month and day texts, and a separate February message is used when the
				// first error is a FebCheckError.
				if (simpleConditionData.TriggerConditionType == TriggerConditionType.Time)
				{
					AppCheckResult appCheckResult2 = DataManager.CheckDate(simpleConditionData.MonthType, simpleConditionData.DayType);
					if (appCheckResult2.IsError)
					{
						string text = string.Format(global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DateCheckTrgErrorMessage, grdTimeSpecify.ItemName, grdTimeSpecify.GetDataDisplay(1, 0).ToString(), grdTimeSpecify.GetDataDisplay(1, 1).ToString());
						if (appCheckResult2.ErrorList[0] is FebCheckError)
						{
							text = string.Format(global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.FebCheckTrgErrorMessage, grdTimeSpecify.ItemName, grdTimeSpecify.GetDataDisplay(1, 0).ToString(), grdTimeSpecify.GetDataDisplay(1, 1).ToString());
						}
						CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, text);
						ctrlError.ShowMessageBox(this);
						return false;
					}
				}
				// The range check applies to every trigger type and runs after the type-specific
				// checks above.
				AppCheckResult appCheckResult3 = DataManager.CheckTriggerConditionCompareDataRange(simpleConditionData);
				if (appCheckResult3.IsError)
				{
					appCheckResult3.ShowMessageBox(CLASS_CODE, 0);
					return false;
				}
				// Interval triggers: length and unit are checked together by CheckIntervalTime;
				// the error message it returns through out is not shown here.
				if (simpleConditionData.TriggerConditionType == TriggerConditionType.Interval)
				{
					int intervalTime = simpleConditionData.IIntervalTime;
					TimeUnitType intervalTimeUnitType = simpleConditionData.IntervalTimeUnitType;
					string errorMessage;
					AppCheckResult appCheckResult4 = DataManager.CheckIntervalTime(intervalTime, intervalTimeUnitType, out errorMessage);
					if (appCheckResult4.IsError)
					{
						appCheckResult4.ShowMessageBox(CLASS_CODE, 0);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Shared handler for every input control in the designer. It blocks the compound trigger
		/// when the setting's device data is continuous, swaps the OR and AND lists when the
		/// combination changes, then redraws the dependent controls and marks the dialog changed.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			// Continuous device data rules out compound triggers. The simple radio is checked
			// again, which runs this handler again for both trigger buttons, and a warning is
			// shown.
			if (sender == rdoTriggerTypeComplex && rdoTriggerTypeComplex.Checked && DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
			{
				rdoTriggerTypeSimple.Checked = true;
				rdoTriggerTypeSimple.Select();
				CtrlError ctrlError = new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DeviceContinuousCheckComplexLoggingErrorMessage);
				ctrlError.ShowMessageBox();
			}
			else
			{
				// Each combination keeps its own list. When OR is cleared its live entries are
				// saved into the OR backup; when it is set, the backup is copied back and stored.
				// The save for the button being cleared must run before the restore for the button
				// being set. Example: OR holds three entries and AND is picked; the three go into
				// the OR backup, then the empty AND backup becomes the live list.
				if (sender == rdoComplexTypeOr)
				{
					if (rdoTriggerTypeComplex.Checked && !rdoComplexTypeOr.Checked)
					{
						Array.Copy(loggingSaveData.ConditionCompareDataArray, conditionCompareOrDataArrayBk, loggingSaveData.ConditionCompareDataArray.Length);
					}
					if (rdoTriggerTypeComplex.Checked && rdoComplexTypeOr.Checked)
					{
						Array.Copy(conditionCompareOrDataArrayBk, loggingSaveData.ConditionCompareDataArray, conditionCompareOrDataArrayBk.Length);
						// SetLoggingSaveData writes the object back, so Event and ExEvent
						// settings, which GetLoggingSaveData returns as a newly built object,
						// receive the restored list.
						SetLoggingSaveData(loggingSaveData);
					}
				}
				// Same save-on-clear and restore-on-set rule as above, for the AND list and its
				// backup.
				if (sender == rdoComplexTypeAnd)
				{
					if (rdoTriggerTypeComplex.Checked && !rdoComplexTypeAnd.Checked)
					{
						Array.Copy(loggingSaveData.ConditionCompareDataArray, conditionCompareAndDataArrayBk, loggingSaveData.ConditionCompareDataArray.Length);
					}
					if (rdoTriggerTypeComplex.Checked && rdoComplexTypeAnd.Checked)
					{
						Array.Copy(conditionCompareAndDataArrayBk, loggingSaveData.ConditionCompareDataArray, conditionCompareAndDataArrayBk.Length);
						SetLoggingSaveData(loggingSaveData);
					}
				}
				// The sender picks which dependent controls are redrawn. The flag is set for every
				// change that passes the continuous-data check.
				RedrawControls(sender);
				isChanged = true;
			}
		}

		/// <summary>
		/// Redraws the controls that depend on the sender and recurses into their dependents; a
		/// null sender means the whole form. The cascade runs trigger type, then trigger condition,
		/// then compare type. The last block writes BComplex and CombinationType to the setting
		/// whenever a trigger-type or combination radio is redrawn.
		/// </summary>
		private void RedrawControls(object sender)
		{
			if (sender == null)
			{
				// Runs only through the null sender from Load. The ExEvent layout hides the device
				// trigger area, disables AND and pulls the controls below up. The offsets are
				// relative, so running it twice would move the controls twice.
				if (_settingType == SettingType.ExEvent)
				{
					rdoTriggerConditionTypeDevice.Visible = false;
					lblTriggerConditionTypeDevice.Visible = false;
					grpCompareType.Visible = false;
					rdoComplexTypeAnd.Enabled = false;
					lblComplexTypeAnd.Enabled = false;
					// The form shrinks by 160 and the simple group by 235. Every remaining trigger
					// row moves up 235 inside the group, and OK and Cancel move up 160 on the
					// form.
					CtrlUtil.ChangeSizeCtrl(this, 0, -160);
					CtrlUtil.ChangeSizeCtrl(grpSimple, 0, -235);
					CtrlUtil.MoveCtrl(rdoTriggerConditionTypeCycle, 0, -235);
					CtrlUtil.MoveCtrl(txtConstantInterval, 0, -235);
					CtrlUtil.MoveCtrl(lblConstantIntervalUnit, 0, -235);
					CtrlUtil.MoveCtrl(lblTriggerConditionTypeCycle, 0, -235);
					CtrlUtil.MoveCtrl(rdoTriggerConditionTypeInterval, 0, -235);
					CtrlUtil.MoveCtrl(lblIntervalTime, 0, -235);
					CtrlUtil.MoveCtrl(cmbIntervalTime, 0, -235);
					CtrlUtil.MoveCtrl(cmbIntervalTimeUnit, 0, -235);
					CtrlUtil.MoveCtrl(lblTriggerConditionTypeInterval, 0, -235);
					CtrlUtil.MoveCtrl(rdoTriggerConditionTypeTime, 0, -235);
					CtrlUtil.MoveCtrl(lblTriggerConditionTypeTime, 0, -235);
					CtrlUtil.MoveCtrl(grdTimeSpecify, 0, -235);
					CtrlUtil.MoveCtrl(rdoTriggerConditionTypeUnit, 0, -235);
					CtrlUtil.MoveCtrl(lblTriggerConditionTypeUnit, 0, -235);
					CtrlUtil.MoveCtrl(btnOk, 0, -160);
					CtrlUtil.MoveCtrl(btnCancel, 0, -160);
				}
				// Both trigger-type branches are redrawn, so the visible group matches whichever
				// radio is checked.
				RedrawControls(rdoTriggerTypeSimple);
				RedrawControls(rdoTriggerTypeComplex);
			}
			if (sender == rdoTriggerTypeSimple)
			{
				if (rdoTriggerTypeSimple.Checked)
				{
					grpSimple.Visible = true;
				}
				else
				{
					grpSimple.Visible = false;
				}
				// Unit is not in this cascade because it has no input control to enable.
				RedrawControls(rdoTriggerConditionTypeDevice);
				RedrawControls(rdoTriggerConditionTypeCycle);
				RedrawControls(rdoTriggerConditionTypeInterval);
				RedrawControls(rdoTriggerConditionTypeTime);
			}
			if (sender == rdoTriggerTypeComplex)
			{
				if (rdoTriggerTypeComplex.Checked)
				{
					grpComplex.Visible = true;
					// The compound list is redrawn each time it becomes visible, because its
					// entries or combination may have changed while hidden.
					RedrawGrid();
				}
				else
				{
					grpComplex.Visible = false;
				}
			}
			if (sender == rdoTriggerConditionTypeDevice)
			{
				// The compare-type radios can be used only for the device trigger; their grids are
				// updated by the two calls below.
				if (rdoTriggerConditionTypeDevice.Checked)
				{
					rdoCompareTypeCompare.Enabled = true;
					rdoCompareTypeValueChanged.Enabled = true;
				}
				else
				{
					rdoCompareTypeCompare.Enabled = false;
					rdoCompareTypeValueChanged.Enabled = false;
				}
				RedrawControls(rdoCompareTypeCompare);
				RedrawControls(rdoCompareTypeValueChanged);
			}
			// Each compare type enables only its own grid, and CheckRequired checks only enabled
			// grids.
			if (sender == rdoCompareTypeCompare)
			{
				if (rdoCompareTypeCompare.Checked)
				{
					grdDeviceData.Enabled = true;
				}
				else
				{
					grdDeviceData.Enabled = false;
				}
			}
			if (sender == rdoCompareTypeValueChanged)
			{
				if (rdoCompareTypeValueChanged.Checked)
				{
					grdValueChanged.Enabled = true;
				}
				else
				{
					grdValueChanged.Enabled = false;
				}
			}
			// Cycle uses the constant-interval box, Interval uses the two combos and Time uses the
			// time grid; disabled controls are skipped by CheckRequired.
			if (sender == rdoTriggerConditionTypeCycle)
			{
				if (rdoTriggerConditionTypeCycle.Checked)
				{
					txtConstantInterval.Enabled = true;
				}
				else
				{
					txtConstantInterval.Enabled = false;
				}
			}
			if (sender == rdoTriggerConditionTypeInterval)
			{
				if (rdoTriggerConditionTypeInterval.Checked)
				{
					cmbIntervalTime.Enabled = true;
					cmbIntervalTimeUnit.Enabled = true;
				}
				else
				{
					cmbIntervalTime.Enabled = false;
					cmbIntervalTimeUnit.Enabled = false;
				}
			}
			if (sender == rdoTriggerConditionTypeTime)
			{
				if (rdoTriggerConditionTypeTime.Checked)
				{
					grdTimeSpecify.Enabled = true;
				}
				else
				{
					grdTimeSpecify.Enabled = false;
				}
			}
			// Switching the combination shows the other list, so the grid is redrawn from the live
			// array.
			if (sender == rdoComplexTypeOr)
			{
				RedrawGrid();
			}
			if (sender == rdoComplexTypeAnd)
			{
				RedrawGrid();
			}
			// Keeps the stored BComplex and CombinationType in step with the radios as they
			// change, so handlers that read GetLoggingSaveData see the mode shown on screen.
			if (sender == rdoTriggerTypeSimple || sender == rdoTriggerTypeComplex || sender == rdoComplexTypeOr || sender == rdoComplexTypeAnd)
			{
				LoggingSaveData loggingSaveData = GetLoggingSaveData();
				if (rdoTriggerTypeComplex.BoolValue)
				{
					loggingSaveData.BComplex = true;
				}
				else
				{
					loggingSaveData.BComplex = false;
				}
				if (rdoComplexTypeOr.BoolValue)
				{
					loggingSaveData.CombinationType = CombinationType.Or;
				}
				if (rdoComplexTypeAnd.BoolValue)
				{
					loggingSaveData.CombinationType = CombinationType.And;
				}
				SetLoggingSaveData(loggingSaveData);
			}
		}

		/// <summary>
		/// Rebuilds the device-choice map used by device-grid columns 0 and 4 and value-changed
		/// column 0 from the setting's current device data array. Load calls it, and so does each
		/// DeviceDataForm that closes with OK, so new or renamed entries appear.
		/// </summary>
		private void RedrawComboList()
		{
			DataManager instance = DataManager.GetInstance();
			DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
			SortedList<int, string> sortedList = new SortedList<int, string>();
			// int.MinValue maps to an empty entry and -int.MaxValue to the add-item text. As the
			// two smallest keys they sort ahead of every real index.
			sortedList.Add(int.MinValue, "");
			sortedList.Add(-int.MaxValue, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.ComboBoxItemAddText);
			for (int i = 0; i < deviceDataArray.Length; i++)
			{
				// Empty slots and Timestamp, HsPollngStatus and HsFileInfo entries are left out.
				// The key is the array index, so keys can have gaps: usable slots 0 and 2 with a
				// Timestamp in slot 1 give keys 0 and 2.
				if (deviceDataArray[i] != null && deviceDataArray[i].DeviceDataType != DeviceDataType.Timestamp && deviceDataArray[i].DeviceDataType != DeviceDataType.HsPollngStatus && deviceDataArray[i].DeviceDataType != DeviceDataType.HsFileInfo)
				{
					sortedList.Add(i, DataManager.GetDeviceDataTitle(_settingType, _settingIndex, i));
				}
			}
			// The same SortedList instance is given to all three columns.
			grdDeviceData.Cols[0].DataType = typeof(int);
			grdDeviceData.Cols[0].DataMap = sortedList;
			grdDeviceData.Cols[4].DataType = typeof(int);
			grdDeviceData.Cols[4].DataMap = sortedList;
			grdValueChanged.Cols[0].DataType = typeof(int);
			grdValueChanged.Cols[0].DataMap = sortedList;
		}

		/// <summary>
		/// Chooses which of columns 4–7 is shown for the comparison target. Target type DeviceData
		/// shows the target device and its button (4, 5). Otherwise a bit device in column 0 shows
		/// the bit value (6), and anything else, including no device chosen, shows the constant
		/// text (7). CheckRequired follows the same visibility.
		/// </summary>
		private void RedrawTargetValue()
		{
			if (grdDeviceData[1, 3] != null && (CompareTargetType)grdDeviceData[1, 3] == CompareTargetType.DeviceData)
			{
				grdDeviceData.Cols[4].Visible = true;
				grdDeviceData.Cols[5].Visible = true;
				grdDeviceData.Cols[6].Visible = false;
				grdDeviceData.Cols[7].Visible = false;
			}
			else
			{
				bool flag = false;
				// Only a real device index is looked up; -1 and int.MaxValue are not positions in
				// the array and fall through to the constant-text layout.
				if (grdDeviceData[1, 0] != null && (int)grdDeviceData[1, 0] != -1 && (int)grdDeviceData[1, 0] != int.MaxValue)
				{
					int deviceDataIndex = (int)grdDeviceData[1, 0];
					DataManager instance = DataManager.GetInstance();
					DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
					DeviceData deviceData = deviceDataArray[deviceDataIndex];
					// The device type comes from the start device string of the chosen entry.
					if (DataManager.GetDeviceType(deviceData.StrDeviceStart) == DeviceType.Bit)
					{
						flag = true;
					}
				}
				if (flag)
				{
					grdDeviceData.Cols[4].Visible = false;
					grdDeviceData.Cols[5].Visible = false;
					grdDeviceData.Cols[6].Visible = true;
					grdDeviceData.Cols[7].Visible = false;
				}
				else
				{
					grdDeviceData.Cols[4].Visible = false;
					grdDeviceData.Cols[5].Visible = false;
					grdDeviceData.Cols[6].Visible = false;
					grdDeviceData.Cols[7].Visible = true;
				}
			}
		}

		/// <summary>
		/// Only the device (0) and target-type (3) columns change which target column is visible.
		/// </summary>
		private void grdDeviceData_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == 0 || e.Col == 3)
			{
				RedrawTargetValue();
			}
		}

		/// <summary>
		/// Columns 1 and 5 are the buttons beside the device and target-device combos. Each opens
		/// DeviceDataForm for the chosen entry, or for a new one when the add choice is selected.
		/// </summary>
		private void grdDeviceData_CellButtonClick(object sender, RowColEventArgs e)
		{
			if (e.Col == 1)
			{
				// A cell value of -1 opens nothing.
				if ((int)grdDeviceData[1, 0] != -1)
				{
					using (DeviceDataForm deviceDataForm = new DeviceDataForm())
					{
						int deviceDataIndex = (int)grdDeviceData[1, 0];
						// int.MaxValue takes the add path. It is refused while device data is
						// continuous outside Report settings. Otherwise CheckAddDeviceDataCount
						// hands back the slot for the new entry through deviceDataIndex, or
						// reports an error that ends the click.
						if ((int)grdDeviceData[1, 0] == int.MaxValue)
						{
							if (_settingType != SettingType.Report && DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
							{
								CtrlError ctrlError = new ConditionDeviceError(CLASS_CODE, 0, _settingType);
								ctrlError.ShowMessageBox();
								return;
							}
							AppCheckResult appCheckResult = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
							if (appCheckResult.IsError)
							{
								appCheckResult.ShowMessageBox(CLASS_CODE, 0);
								return;
							}
						}
						deviceDataForm.SettingType = _settingType;
						deviceDataForm.SettingIndex = _settingIndex;
						deviceDataForm.DeviceDataIndex = deviceDataIndex;
						// The condition info marks the edit as part of a save condition, outside
						// any compound or event condition, with -1 for both indices.
						deviceDataForm.DeviceConditionInfo = new DeviceConditionInfo
						{
							DeviceConditionType = DeviceConditionType.Save,
							ComplexType = ComplexType.None,
							IEventConditionIndex = -1,
							IConditionIndex = -1
						};
						// On OK the map is rebuilt first, so the new or renamed index exists in it
						// when the cell is set. The target columns are then redrawn, since the
						// device type may have changed.
						if (deviceDataForm.ShowDialog() == DialogResult.OK)
						{
							isChanged = true;
							RedrawComboList();
							grdDeviceData[1, 0] = deviceDataIndex;
							RedrawTargetValue();
						}
					}
				}
				// Clicks in column 1 end here whether or not a form was shown.
				return;
			}
			// Column 5 acts only while the target is device data and a target other than -1 is
			// chosen. It follows the column 1 path but writes to column 4 and leaves the target
			// layout alone.
			if (e.Col == 5 && (CompareTargetType)grdDeviceData[1, 3] == CompareTargetType.DeviceData && (int)grdDeviceData[1, 4] != -1)
			{
				using (DeviceDataForm deviceDataForm2 = new DeviceDataForm())
				{
					int deviceDataTargetIndex = (int)grdDeviceData[1, 4];
					if ((int)grdDeviceData[1, 4] == int.MaxValue)
					{
						if (_settingType != SettingType.Report && DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
						{
							CtrlError ctrlError2 = new ConditionDeviceError(CLASS_CODE, 0, _settingType);
							ctrlError2.ShowMessageBox();
							return;
						}
						AppCheckResult appCheckResult2 = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataTargetIndex);
						if (appCheckResult2.IsError)
						{
							appCheckResult2.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}
					deviceDataForm2.SettingType = _settingType;
					deviceDataForm2.SettingIndex = _settingIndex;
					deviceDataForm2.DeviceDataIndex = deviceDataTargetIndex;
					deviceDataForm2.DeviceConditionInfo = new DeviceConditionInfo
					{
						DeviceConditionType = DeviceConditionType.Save,
						ComplexType = ComplexType.None,
						IEventConditionIndex = -1,
						IConditionIndex = -1
					};
					if (deviceDataForm2.ShowDialog() == DialogResult.OK)
					{
						isChanged = true;
						RedrawComboList();
						grdDeviceData[1, 4] = deviceDataTargetIndex;
					}
				}
			}
		}

		/// <summary>
		/// Same add-or-edit flow as the device grid, for the single device column of the
		/// value-changed grid.
		/// </summary>
		private void grdValueChanged_CellButtonClick(object sender, RowColEventArgs e)
		{
			if (e.Col == 1 && (int)grdValueChanged[1, 0] != -1)
			{
				using (DeviceDataForm deviceDataForm = new DeviceDataForm())
				{
					int deviceDataIndex = (int)grdValueChanged[1, 0];
					if ((int)grdValueChanged[1, 0] == int.MaxValue)
					{
						if (_settingType != SettingType.Report && DataManager.GetDeviceDataContinuous(_settingType, _settingIndex))
						{
							CtrlError ctrlError = new ConditionDeviceError(CLASS_CODE, 0, _settingType);
							ctrlError.ShowMessageBox();
							return;
						}
						AppCheckResult appCheckResult = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
						if (appCheckResult.IsError)
						{
							appCheckResult.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}
					deviceDataForm.SettingType = _settingType;
					deviceDataForm.SettingIndex = _settingIndex;
					deviceDataForm.DeviceDataIndex = deviceDataIndex;
					deviceDataForm.DeviceConditionInfo = new DeviceConditionInfo
					{
						DeviceConditionType = DeviceConditionType.Save,
						ComplexType = ComplexType.None,
						IEventConditionIndex = -1,
						IConditionIndex = -1
					};
					if (deviceDataForm.ShowDialog() == DialogResult.OK)
					{
						isChanged = true;
						RedrawComboList();
						grdValueChanged[1, 0] = deviceDataIndex;
					}
				}
			}
		}

		/// <summary>
		/// Returns the save settings for the current setting as a LoggingSaveData. For Logging this
		/// is the stored object, so property changes land directly. For Event and ExEvent a new
		/// LoggingSaveData is filled field by field, so changes to its own properties reach the
		/// setting only through SetLoggingSaveData.
		/// </summary>
		private LoggingSaveData GetLoggingSaveData()
		{
			LoggingSaveData loggingSaveData = null;
			DataManager instance = DataManager.GetInstance();
			switch (_settingType)
			{
			case SettingType.Logging:
				loggingSaveData = instance.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData;
				break;
			case SettingType.Event:
			{
				EventSaveData eventSaveData = instance.SettingData.EventSettingDataArray[_settingIndex].EventSaveData;
				loggingSaveData = new LoggingSaveData();
				loggingSaveData.StrFileName = eventSaveData.StrFileName;
				loggingSaveData.BFileChangeLine = eventSaveData.BFileChangeLine;
				loggingSaveData.BFileChangeFileSize = eventSaveData.BFileChangeFileSize;
				loggingSaveData.BFileChangeCondition = eventSaveData.BFileChangeCondition;
				loggingSaveData.ILineSize = eventSaveData.ILineSize;
				loggingSaveData.IFileSize = eventSaveData.IFileSize;
				loggingSaveData.SimpleConditionData = eventSaveData.SimpleConditionData;
				loggingSaveData.BFileAddName = eventSaveData.BFileAddName;
				loggingSaveData.BFileAddDate = eventSaveData.BFileAddDate;
				loggingSaveData.BFileAddTime = eventSaveData.BFileAddTime;
				loggingSaveData.IFileCount = eventSaveData.IFileCount;
				loggingSaveData.FileExcessType = eventSaveData.FileExcessType;
				loggingSaveData.BComplex = eventSaveData.BComplex;
				loggingSaveData.CombinationType = eventSaveData.CombinationType;
				loggingSaveData.ConditionCompareDataArray = eventSaveData.ConditionCompareDataArray;
				loggingSaveData.SaveFileNameData = eventSaveData.SaveFileNameData;
				break;
			}
			case SettingType.ExEvent:
			{
				EventSaveData eventSaveData2 = instance.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData;
				loggingSaveData = new LoggingSaveData();
				loggingSaveData.StrFileName = eventSaveData2.StrFileName;
				loggingSaveData.BFileChangeLine = eventSaveData2.BFileChangeLine;
				loggingSaveData.BFileChangeFileSize = eventSaveData2.BFileChangeFileSize;
				loggingSaveData.BFileChangeCondition = eventSaveData2.BFileChangeCondition;
				loggingSaveData.ILineSize = eventSaveData2.ILineSize;
				loggingSaveData.IFileSize = eventSaveData2.IFileSize;
				loggingSaveData.SimpleConditionData = eventSaveData2.SimpleConditionData;
				loggingSaveData.BFileAddName = eventSaveData2.BFileAddName;
				loggingSaveData.BFileAddDate = eventSaveData2.BFileAddDate;
				loggingSaveData.BFileAddTime = eventSaveData2.BFileAddTime;
				loggingSaveData.IFileCount = eventSaveData2.IFileCount;
				loggingSaveData.FileExcessType = eventSaveData2.FileExcessType;
				loggingSaveData.BComplex = eventSaveData2.BComplex;
				loggingSaveData.CombinationType = eventSaveData2.CombinationType;
				loggingSaveData.ConditionCompareDataArray = eventSaveData2.ConditionCompareDataArray;
				loggingSaveData.SaveFileNameData = eventSaveData2.SaveFileNameData;
				break;
			}
			}
			// A null result, from missing Logging data or an unmatched setting type, is replaced
			// with a new object that is also stored, so callers never get null.
			if (loggingSaveData == null)
			{
				loggingSaveData = new LoggingSaveData();
				SetLoggingSaveData(loggingSaveData);
			}
			return loggingSaveData;
		}

		/// <summary>
		/// Inverse of GetLoggingSaveData. Logging stores the object itself; Event and ExEvent get a
		/// new EventSaveData built from the same sixteen fields, which replaces the stored one.
		/// Other setting types are ignored.
		/// </summary>
		private void SetLoggingSaveData(LoggingSaveData loggingSaveData)
		{
			DataManager instance = DataManager.GetInstance();
			switch (_settingType)
			{
			case SettingType.Logging:
				instance.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData = loggingSaveData;
				break;
			case SettingType.Event:
			{
				EventSaveData value = new EventSaveData
				{
					StrFileName = loggingSaveData.StrFileName,
					BFileChangeLine = loggingSaveData.BFileChangeLine,
					BFileChangeFileSize = loggingSaveData.BFileChangeFileSize,
					BFileChangeCondition = loggingSaveData.BFileChangeCondition,
					ILineSize = loggingSaveData.ILineSize,
					IFileSize = loggingSaveData.IFileSize,
					SimpleConditionData = loggingSaveData.SimpleConditionData,
					BFileAddName = loggingSaveData.BFileAddName,
					BFileAddDate = loggingSaveData.BFileAddDate,
					BFileAddTime = loggingSaveData.BFileAddTime,
					IFileCount = loggingSaveData.IFileCount,
					FileExcessType = loggingSaveData.FileExcessType,
					BComplex = loggingSaveData.BComplex,
					CombinationType = loggingSaveData.CombinationType,
					ConditionCompareDataArray = loggingSaveData.ConditionCompareDataArray,
					SaveFileNameData = loggingSaveData.SaveFileNameData
				};
				instance.SettingData.EventSettingDataArray[_settingIndex].EventSaveData = value;
				break;
			}
			case SettingType.ExEvent:
			{
				EventSaveData value2 = new EventSaveData
				{
					StrFileName = loggingSaveData.StrFileName,
					BFileChangeLine = loggingSaveData.BFileChangeLine,
					BFileChangeFileSize = loggingSaveData.BFileChangeFileSize,
					BFileChangeCondition = loggingSaveData.BFileChangeCondition,
					ILineSize = loggingSaveData.ILineSize,
					IFileSize = loggingSaveData.IFileSize,
					SimpleConditionData = loggingSaveData.SimpleConditionData,
					BFileAddName = loggingSaveData.BFileAddName,
					BFileAddDate = loggingSaveData.BFileAddDate,
					BFileAddTime = loggingSaveData.BFileAddTime,
					IFileCount = loggingSaveData.IFileCount,
					FileExcessType = loggingSaveData.FileExcessType,
					BComplex = loggingSaveData.BComplex,
					CombinationType = loggingSaveData.CombinationType,
					ConditionCompareDataArray = loggingSaveData.ConditionCompareDataArray,
					SaveFileNameData = loggingSaveData.SaveFileNameData
				};
				instance.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData = value2;
				break;
			}
			}
		}

		/// <summary>
		/// Writes one grid row per slot of the compound array, starting below the fixed rows, then
		/// refreshes the buttons. Row count and contents come only from the live array, not from
		/// the backups.
		/// </summary>
		private void RedrawGrid()
		{
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
			for (int i = 0; i < conditionCompareDataArray.Length; i++)
			{
				int row = i + grdComplexCompare.Rows.Fixed;
				bool flag = true;
				// With high-speed device data only the first four slots are usable, and later rows
				// get the grey style. Example: with one fixed row, slot 4 is row 5 and is greyed.
				if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex) && i >= 4)
				{
					flag = false;
				}
				if (flag)
				{
					grdComplexCompare.SetCellStyle(row, 1, cellStyleCompareEnabled);
					grdComplexCompare.SetCellStyle(row, 2, cellStyleCompareEnabled);
				}
				else
				{
					grdComplexCompare.SetCellStyle(row, 1, cellStyleCompareDisabled);
					grdComplexCompare.SetCellStyle(row, 2, cellStyleCompareDisabled);
				}
				// Empty slots still show their 1-based number, so positions stay visible for paste
				// and move.
				if (conditionCompareDataArray[i] == null)
				{
					grdComplexCompare[row, 0] = i + 1;
					grdComplexCompare[row, 1] = "";
					grdComplexCompare[row, 2] = "";
				}
				else
				{
					grdComplexCompare[row, 0] = i + 1;
					// Filled slots show the type text and summary that DataManager builds for this
					// setting.
					grdComplexCompare[row, 1] = DataManager.GetConditionCompareType(conditionCompareDataArray[i]);
					grdComplexCompare[row, 2] = DataManager.GetConditionCompareSummary(conditionCompareDataArray[i], _settingType, _settingIndex);
				}
			}
			RedrawButtons();
		}

		/// <summary>
		/// Enables Edit, Delete, Up and Down from the current selection and the usable slot range.
		/// </summary>
		private void RedrawButtons()
		{
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
			// Selected rows become slot indices by subtracting the fixed rows; a negative value
			// means a header row.
			int selectedTopRow = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
			List<int> selectedRows = grdComplexCompare.SelectedRows;
			if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
			{
				// Edit needs exactly one selected row in the usable range: the first four slots
				// with high-speed data, otherwise the whole array.
				btnEdit.Enabled = (selectedRows.Count == 1 && selectedTopRow >= 0 && selectedTopRow < 4);
			}
			else
			{
				btnEdit.Enabled = (selectedRows.Count == 1 && selectedTopRow >= 0 && selectedTopRow < conditionCompareDataArray.Length);
			}
			// Delete, Up and Down start enabled for any selection, then go off if any selected
			// slot breaks their limits.
			btnDelete.Enabled = (selectedRows.Count > 0);
			btnUp.Enabled = (selectedRows.Count > 0);
			btnDown.Enabled = (selectedRows.Count > 0);
			for (int i = 0; i < selectedRows.Count; i++)
			{
				int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
				if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
				{
					if (index < 0 || index >= 4)
					{
						btnDelete.Enabled = false;
					}
					// Up goes off when slot 0 is selected, which has nothing above it. Down goes
					// off when the last usable slot is selected, index 3 with high-speed data.
					// Example: high-speed data with slots 1 and 3 selected leaves Up on and turns
					// Down off.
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
					// Without high-speed data the limits come from the array length: Down goes off
					// at the last slot, Length - 1.
					if (index < 0 || index >= conditionCompareDataArray.Length)
					{
						btnDelete.Enabled = false;
					}
					if (index < 1 || index >= conditionCompareDataArray.Length)
					{
						btnUp.Enabled = false;
					}
					if (index < 0 || index >= conditionCompareDataArray.Length - 1)
					{
						btnDown.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// A selection change refreshes the buttons and the application toolbar.
		/// </summary>
		private void GridSelChange(object sender, EventArgs e)
		{
			RedrawButtons();
			AppManager.GetInstance().RedrawToolBar();
		}

		/// <summary>
		/// Opens the editor for the top selected slot: TriggerConditionCompareForm for an OR list,
		/// ConditionCountOrderForm in Save mode for an AND list. The copy info is cleared first, so
		/// no copied entries survive the edit.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			AppManager.GetInstance().CopyDataInfo = null;
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (loggingSaveData.BComplex)
			{
				if (rdoComplexTypeOr.BoolValue)
				{
					using (TriggerConditionCompareForm triggerConditionCompareForm = new TriggerConditionCompareForm())
					{
						triggerConditionCompareForm.SettingType = _settingType;
						triggerConditionCompareForm.SettingIndex = _settingIndex;
						// The slot index is the top selected row minus the fixed rows;
						// RedrawButtons enables Edit only when this lies in range.
						triggerConditionCompareForm.ConditionIndex = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
						triggerConditionCompareForm.IsSaveCondition = true;
						if (triggerConditionCompareForm.ShowDialog() == DialogResult.OK)
						{
							conditionCompareAndDataArrayBk = new TriggerConditionCompareData[loggingSaveData.ConditionCompareDataArray.Length];
							isChanged = true;
							RedrawGrid();
						}
					}
				}
				else
				{
					// The AND list is edited as a whole through ConditionCountOrderForm, with no
					// event condition (-1) and the Ex compound type.
					using (ConditionCountOrderForm conditionCountOrderForm = new ConditionCountOrderForm())
					{
						conditionCountOrderForm.SettingType = _settingType;
						conditionCountOrderForm.SettingIndex = _settingIndex;
						conditionCountOrderForm.EventConditionIndex = -1;
						conditionCountOrderForm.ComplexType = ComplexType.Ex;
						conditionCountOrderForm.ConditionIndex = grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed;
						conditionCountOrderForm.ConditionCountOrderFormType = ConditionCountOrderFormType.Save;
						if (conditionCountOrderForm.ShowDialog() == DialogResult.OK)
						{
							conditionCompareOrDataArrayBk = new TriggerConditionCompareData[loggingSaveData.ConditionCompareDataArray.Length];
							isChanged = true;
							RedrawGrid();
						}
					}
				}
			}
		}

		/// <summary>
		/// After confirmation, sets every selected slot to null. If all selected slots are already
		/// empty, an error is shown instead and nothing is asked.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (loggingSaveData.BComplex)
			{
				int count = 0;
				List<int> selectedRows = grdComplexCompare.SelectedRows;
				for (int i = 0; i < selectedRows.Count; i++)
				{
					int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
					if (loggingSaveData.ConditionCompareDataArray[index] != null)
					{
						count++;
					}
				}
				if (count == 0)
				{
					CtrlError ctrlError = new DeleteDataNoneError(CLASS_CODE, 0);
					ctrlError.ShowMessageBox();
				}
				else
				{
					CtrlError ctrlError2 = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.DeleteConfirmMessage);
					DialogResult dialogResult = ctrlError2.ShowMessageBox();
					if (dialogResult == DialogResult.OK)
					{
						// The selection is read again after the confirmation box closes.
						selectedRows = grdComplexCompare.SelectedRows;
						for (int j = 0; j < selectedRows.Count; j++)
						{
							int index = selectedRows[j] - grdComplexCompare.Rows.Fixed;
							loggingSaveData.ConditionCompareDataArray[index] = null;
						}
						// OptimizeDeviceData runs after the entries are removed, and the copy info
						// is cleared because its rows no longer match.
						DataManager.OptimizeDeviceData(_settingType, _settingIndex);
						AppManager.GetInstance().CopyDataInfo = null;
						AppManager.GetInstance().RedrawToolBar();
						isChanged = true;
						RedrawGrid();
					}
				}
			}
		}

		/// <summary>
		/// Moves each selected slot up by swapping it with the one above. Walking the selection
		/// from first to last moves an adjacent block as one when the list is ascending: with slots
		/// 2 and 3 selected, 2 swaps with 1, then 3 with the new 2, leaving the block at 1 and 2.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (loggingSaveData.BComplex)
			{
				List<int> selectedRows = grdComplexCompare.SelectedRows;
				for (int i = 0; i < selectedRows.Count; i++)
				{
					int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
					TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
					// RedrawButtons keeps Up disabled while slot 0 is selected, so index - 1 is
					// never negative here.
					AppUtil.Swap(ref conditionCompareDataArray[index], ref conditionCompareDataArray[index - 1]);
					// Row numbers are shifted in the same list, which is then assigned back so the
					// moved rows stay selected after the redraw.
					selectedRows[i] = selectedRows[i] - 1;
				}
				AppManager.GetInstance().CopyDataInfo = null;
				AppManager.GetInstance().RedrawToolBar();
				RedrawGrid();
				isChanged = true;
				grdComplexCompare.SelectedRows = selectedRows;
				RedrawButtons();
			}
		}

		/// <summary>
		/// Mirror of btnUp. It walks the selection from its last entry backwards, so an adjacent
		/// block moves down as one. Down is disabled while the last usable slot is selected, which
		/// keeps index + 1 in range.
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (loggingSaveData.BComplex)
			{
				List<int> selectedRows = grdComplexCompare.SelectedRows;
				for (int i = selectedRows.Count - 1; i >= 0; i--)
				{
					int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
					TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
					AppUtil.Swap(ref conditionCompareDataArray[index], ref conditionCompareDataArray[index + 1]);
					selectedRows[i] = selectedRows[i] + 1;
				}
				AppManager.GetInstance().CopyDataInfo = null;
				AppManager.GetInstance().RedrawToolBar();
				RedrawGrid();
				isChanged = true;
				grdComplexCompare.SelectedRows = selectedRows;
				RedrawButtons();
			}
		}

		/// <summary>
		/// Copy is allowed only in compound mode, both on screen and in the stored setting. With
		/// high-speed device data every selected slot must also be among the first four.
		/// </summary>
		private bool IsMenuCopySettingEnabled()
		{
			if (!rdoTriggerTypeComplex.Checked)
			{
				return false;
			}
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (!loggingSaveData.BComplex)
			{
				return false;
			}
			if (loggingSaveData.BComplex && DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
			{
				List<int> selectedRows = grdComplexCompare.SelectedRows;
				for (int i = 0; i < selectedRows.Count; i++)
				{
					int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
					if (index < 0 || index >= 4)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Paste has the same mode and range limits as copy, and also needs copied data from this
		/// form and from the list of the same combination.
		/// </summary>
		private bool IsMenuPasteSettingEnabled()
		{
			if (!rdoTriggerTypeComplex.Checked)
			{
				return false;
			}
			LoggingSaveData loggingSaveData = GetLoggingSaveData();
			if (!loggingSaveData.BComplex)
			{
				return false;
			}
			if (DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex))
			{
				List<int> selectedRows = grdComplexCompare.SelectedRows;
				for (int i = 0; i < selectedRows.Count; i++)
				{
					int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
					if (index < 0 || index >= 4)
					{
						return false;
					}
				}
			}
			// The grid key is the grid name plus the OR or AND text, so entries copied from the OR
			// list cannot be pasted into the AND list, nor the reverse.
			string text = string.Empty;
			if (rdoComplexTypeOr.BoolValue)
			{
				text = grdComplexCompare.Name + global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CombinationTypeOrText;
			}
			if (rdoComplexTypeAnd.BoolValue)
			{
				text = grdComplexCompare.Name + global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CombinationTypeAndText;
			}
			CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
			if (copyDataInfo == null)
			{
				return false;
			}
			// ClassName is compared with this form's Name, which the designer sets.
			if (copyDataInfo.ClassName != Name)
			{
				return false;
			}
			if (copyDataInfo.GridName != text)
			{
				return false;
			}
			if (copyDataInfo.CopyData == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the selected slots in AppManager's CopyDataInfo, in selection order and including
		/// empty slots. The selected grid rows and the key built from the combination are stored
		/// with them.
		/// </summary>
		private void MenuCopySetting()
		{
			if (IsMenuCopySettingEnabled())
			{
				string gridName = "";
				if (rdoComplexTypeOr.BoolValue)
				{
					gridName = grdComplexCompare.Name + global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CombinationTypeOrText;
				}
				if (rdoComplexTypeAnd.BoolValue)
				{
					gridName = grdComplexCompare.Name + global::GalleRex.QD81DL96.HSDLUtil.Properties.Resources.CombinationTypeAndText;
				}
				CopyDataInfo copyDataInfo = new CopyDataInfo();
				copyDataInfo.ClassName = Name;
				copyDataInfo.GridName = gridName;
				LoggingSaveData loggingSaveData = GetLoggingSaveData();
				if (loggingSaveData.BComplex)
				{
					List<TriggerConditionCompareData> list = new List<TriggerConditionCompareData>();
					TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
					List<int> selectedRows = grdComplexCompare.SelectedRows;
					for (int i = 0; i < selectedRows.Count; i++)
					{
						int index = selectedRows[i] - grdComplexCompare.Rows.Fixed;
						// Entries go into the list as they are; MenuPasteSetting clones each one
						// when pasting.
						list.Add(conditionCompareDataArray[index]);
					}
					copyDataInfo.CopyData = list;
					copyDataInfo.RowList = selectedRows;
				}
				AppManager.GetInstance().CopyDataInfo = copyDataInfo;
				AppManager.GetInstance().RedrawToolBar();
			}
		}

		/// <summary>
		/// Writes the copied entries into consecutive slots, starting at the top selected slot,
		/// cloning each filled entry and copying empty ones as null. Slots past the array end, or
		/// past slot 3 with high-speed data, are skipped. Example: top slot 6, three entries and an
		/// array of 8: slots 6 and 7 are written and the third entry is dropped.
		/// </summary>
		private void MenuPasteSetting()
		{
			if (IsMenuPasteSettingEnabled())
			{
				LoggingSaveData loggingSaveData = GetLoggingSaveData();
				CopyDataInfo copyDataInfo = AppManager.GetInstance().CopyDataInfo;
				if (loggingSaveData.BComplex)
				{
					List<TriggerConditionCompareData> list = (List<TriggerConditionCompareData>)copyDataInfo.CopyData;
					TriggerConditionCompareData[] conditionCompareDataArray = loggingSaveData.ConditionCompareDataArray;
					for (int i = 0; i < list.Count; i++)
					{
						int index = i + (grdComplexCompare.SelectedTopRow - grdComplexCompare.Rows.Fixed);
						if ((!DataManager.GetDeviceDataHighSpeed(_settingType, _settingIndex) || index < 4) && index < conditionCompareDataArray.Length)
						{
							if (list[i] == null)
							{
								conditionCompareDataArray[index] = null;
							}
							else
							{
								conditionCompareDataArray[index] = (TriggerConditionCompareData)list[i].Clone();
							}
						}
					}
					// The array is written back so Event and ExEvent settings receive it.
					SetLoggingSaveData(loggingSaveData);
					// If any destination row was one of the rows copied from, the copied data is
					// cleared and can no longer be pasted. Both sides are grid row numbers, since
					// RowList holds the SelectedRows list.
					for (int j = 0; j < list.Count; j++)
					{
						int item = j + grdComplexCompare.SelectedTopRow;
						if (copyDataInfo.RowList.Contains(item))
						{
							copyDataInfo.CopyData = null;
						}
					}
				}
				RedrawGrid();
				isChanged = true;
				RedrawButtons();
				AppManager.GetInstance().RedrawToolBar();
			}
		}

		/// <summary>
		/// Double-clicks on the header row are ignored; any other double-click acts like Edit while
		/// that button is visible and enabled.
		/// </summary>
		private void grdComplexCompare_DoubleClick(object sender, EventArgs e)
		{
			if (sender != grdComplexCompare || !(e is MouseEventArgs) || !grdComplexCompare.IsRowHeader(((MouseEventArgs)e).Y))
			{
				if (btnEdit.Visible && btnEdit.Enabled)
				{
					btnEdit_Click(sender, e);
				}
			}
		}

		/// <summary>
		/// Delete, Ctrl+C and Ctrl+V in the compound grid go through the same enable checks as the
		/// buttons and the context menu.
		/// </summary>
		private void grdComplexCompare_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (btnDelete.Visible && btnDelete.Enabled)
				{
					btnDelete_Click(sender, e);
					return;
				}
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
			{
				if (IsMenuCopySettingEnabled())
				{
					MenuCopySetting();
				}
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V && IsMenuPasteSettingEnabled())
			{
				MenuPasteSetting();
			}
		}

		/// <summary>
		/// Menu items are enabled afresh each time the menu opens, from the same checks the
		/// keyboard shortcuts use.
		/// </summary>
		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			contextMenuCopySetting.Enabled = IsMenuCopySettingEnabled();
			contextMenuPasteSetting.Enabled = IsMenuPasteSettingEnabled();
			contextMenuDelete.Enabled = (btnDelete.Visible && btnDelete.Enabled);
		}

		/// <summary>
		/// Same path as Ctrl+C; the toolbar is redrawn after the copy.
		/// </summary>
		private void contextMenuCopySetting_Click(object sender, EventArgs e)
		{
			if (IsMenuCopySettingEnabled())
			{
				MenuCopySetting();
				AppManager.GetInstance().RedrawToolBar();
			}
		}

		/// <summary>
		/// Same path as Ctrl+V, run only when paste is allowed.
		/// </summary>
		private void contextMenuPasteSetting_Click(object sender, EventArgs e)
		{
			if (IsMenuPasteSettingEnabled())
			{
				MenuPasteSetting();
			}
		}

		/// <summary>
		/// Delete from the menu follows the button's state, so it does nothing when the button
		/// would be disabled.
		/// </summary>
		private void contextMenuDelete_Click(object sender, EventArgs e)
		{
			if (btnDelete.Visible && btnDelete.Enabled)
			{
				btnDelete_Click(sender, e);
			}
		}
	}
}
