/*
 * Edits one filter entry of a logging, event or report setting held by the DataManager singleton.
 * The filter is one of four kinds: a device-data comparison, a date range, a time range, or
 * weekdays plus weeks of the month. The caller sets SettingType, SettingIndex and FilterIndex
 * before showing the form, because every read and write of the entry goes through those three
 * values. Load opens a change scope, fills the grids and check boxes from the stored entry, and
 * enables only the section that belongs to the selected filter type. User edits pass through
 * DataChanged to RedrawControls and mark the form as changed. On OK, FormClosing validates, builds
 * and stores a new entry, checks it and commits; on Cancel it confirms unsaved changes and rolls
 * back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// DialogForm is given the OK and Cancel buttons as DialogAcceptButton and DialogCancelButton
	/// in InitializeComponent, and FormClosing tells the two outcomes apart only by the form's
	/// DialogResult.
	/// </summary>
	public class FilterForm : DialogForm
	{
		/// <summary>
		/// Passed, together with a sub-code of 0, to every error object and message box this form
		/// creates.
		/// </summary>
		const ushort CLASS_CODE = 777;					// Class code

		/// <summary>
		/// The device grid has a header row 0 and one data row, since InitializeComponent sets
		/// Rows.Count to 2.
		/// </summary>
		const int DEVICE_GRID_ROW = 1;					// Device data grid

		/// <summary>
		/// The date and time grids have three rows: header row 0, start row 1 and end row 2.
		/// CheckRequired and CheckConsistency address these cells with literal indexes, so changing
		/// these constants alone would not move those checks.
		/// </summary>
		const int DATE_GRID_START_ROW = 1;				// Date specify grid, start row
		const int DATE_GRID_END_ROW = 2;				// Date specify grid, end row

		const int TIME_GRID_START_ROW = 1;				// Time specify grid, start row
		const int TIME_GRID_END_ROW = 2;				// Time specify grid, end row

		/// <summary>
		/// A device-index cell (column 0 or 4) holding either value counts as no usable selection
		/// in CheckRequired and RedrawTargetValue. In grdDeviceData_CellButtonClick,
		/// DEVICE_DATA_INDEX_ADD means a new device data entry is to be created.
		/// </summary>
		const int DEVICE_DATA_INDEX_NONE = -1;				// Device data index, not selected
		const int DEVICE_DATA_INDEX_ADD = int.MaxValue;		// Device data index, add new

		/// <summary>
		/// Keys of the two fixed combo items. As the two smallest int values they sort before every
		/// real array index (0 and up) in the SortedList, so the empty item is listed first and the
		/// add item second.
		/// </summary>
		const int COMBO_ITEM_NONE = int.MinValue;			// Combo list key, empty item
		const int COMBO_ITEM_ADD = int.MinValue + 1;		// Combo list key, add item

		/// <summary>
		/// Container handed to every custom check box, radio button and grid at creation, so
		/// Dispose releases them with the form.
		/// </summary>
		private IContainer components;

		private Button btnOk;
		private Button btnCancel;
		private Label lblFilterTypeTime;
		private Label lblFilterTypeDevice;
		private CustomFlexGrid grdDateSpecify;
		private Label lblFilterTypeDate;

		private CustomCheckBox chkWeek1;
		private CustomCheckBox chkWeek5;
		private GroupBox grpWeekdayCondition;
		private CustomCheckBox chkMonday;
		private CustomCheckBox chkTuesday;
		private CustomCheckBox chkWednesday;
		private CustomCheckBox chkThursday;
		private CustomCheckBox chkFriday;
		private CustomCheckBox chkSaturday;
		private CustomCheckBox chkSunday;
		private CustomCheckBox chkWeek;
		private GroupBox grpWeekCondition;
		private CustomCheckBox chkWeek2;
		private CustomCheckBox chkWeek3;
		private CustomCheckBox chkWeek4;

		private CustomFlexGrid grdDeviceData;
		private CustomFlexGrid grdTimeSpecify;

		/// <summary>
		/// Set by DataChanged and after a DeviceDataForm closes with OK. It is cleared at the end
		/// of Load so that filling the controls does not count as a change, and it is read on
		/// Cancel to decide whether to ask for confirmation.
		/// </summary>
		private bool isChanged;

		/// <summary>
		/// These three values start at -1 and are used directly as array indexes in
		/// GetFilterDetailData, SetFilterDetailData and RedrawControls, so they must be assigned
		/// through the write-only properties before the form loads.
		/// </summary>
		private SettingType _settingType;
		private int _settingIndex = -1;
		private int _filterIndex = -1;

		private CustomRadioButton rdoFilterTypeDate;
		private CustomRadioButton rdoFilterTypeWeek;
		private CustomRadioButton rdoFilterTypeTime;
		private CustomRadioButton rdoFilterTypeDevice;

		private Label lblWeek;
		private Label lblWeekdayCondition;

		/// <summary>
		/// The constructor names the grids for validation titles, captions the start and end rows,
		/// and gives each combo column a SortedList DataMap. The cell therefore stores the enum
		/// value cast to sbyte while the user sees the resource text.
		/// </summary>
		public FilterForm()
		{
			this.InitializeComponent();

			// The ItemName values replace the placeholder set in InitializeComponent and become
			// the prefix of every required-field and date error title, for example
			// "ItemName[StartText:MonthText]".
			this.grdDateSpecify.ItemName = Properties.Resources.FilterFormGrdDateSpecifyItemName;
			this.grdDeviceData.ItemName = Properties.Resources.FilterFormGrdDeviceDataItemName;
			this.grdTimeSpecify.ItemName = Properties.Resources.FilterFormGrdTimeSpecifyItemName;

			// Merges the header cells so that one caption spans the device-index column and the
			// button column next to it. Columns 1 and 5 are the button cells that
			// grdDeviceData_CellButtonClick handles.
			this.grdDeviceData.MergedRanges.Add(this.grdDeviceData.GetCellRange(0, 0, 0, 1));
			this.grdDeviceData.MergedRanges.Add(this.grdDeviceData.GetCellRange(0, 4, 0, 5));

			// Column 0 of the date and time grids holds only these row captions; the editable
			// values live in columns 1 to 3.
			this.grdDateSpecify[1, 0] = Properties.Resources.DateSpecifyGridRangeStartText;
			this.grdDateSpecify[2, 0] = Properties.Resources.DateSpecifyGridRangeEndText;

			this.grdTimeSpecify[1, 0] = Properties.Resources.TimeSpecifyGridRangeStartText;
			this.grdTimeSpecify[2, 0] = Properties.Resources.TimeSpecifyGridRangeEndText;

			//
			// Kind of comparison
			//
			SortedList<sbyte, string> compareConditionType_DataMap = new SortedList<sbyte, string>();
			// Keys are the CompareConditionType values cast to sbyte. CheckRequired and
			// FormClosing later cast the stored cell value straight back to the enum, and None is
			// the key that counts as not chosen.
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.None, Properties.Resources.CompareConditionTypeNoneText);
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.Equal, Properties.Resources.CompareConditionTypeEqualText);
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.NotEqual, Properties.Resources.CompareConditionTypeNotEqualText);
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.GreaterThanOrEqual, Properties.Resources.CompareConditionTypeGreaterThanOrEqualText);
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.GreaterThan, Properties.Resources.CompareConditionTypeGreaterThanText);
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.LessThanOrEqual, Properties.Resources.CompareConditionTypeLessThanOrEqualText);
			compareConditionType_DataMap.Add((sbyte)CompareConditionType.LessThan, Properties.Resources.CompareConditionTypeLessThanText);

			// The column's DataType is set to sbyte, the key type of the map, so that the value
			// the combo writes into the cell is the key and not the display text.
			this.grdDeviceData.Cols[2].DataType = typeof(sbyte);
			this.grdDeviceData.Cols[2].DataMap = compareConditionType_DataMap;

			//
			// Comparison target
			//
			SortedList<sbyte, string> compareTargetType_DataMap = new SortedList<sbyte, string>();
			// Choosing DeviceData or Constant here changes column 3, and through
			// grdDeviceData_CellChanged that decides which of columns 4 to 7 RedrawTargetValue
			// shows.
			compareTargetType_DataMap.Add((sbyte)CompareTargetType.None, Properties.Resources.CompareTargetTypeNoneText);
			compareTargetType_DataMap.Add((sbyte)CompareTargetType.DeviceData, Properties.Resources.CompareTargetTypeDeviceDataText);
			compareTargetType_DataMap.Add((sbyte)CompareTargetType.Constant, Properties.Resources.CompareTargetTypeConstantText);

			this.grdDeviceData.Cols[3].DataType = typeof(sbyte);
			this.grdDeviceData.Cols[3].DataMap = compareTargetType_DataMap;

			//
			// Bit standard value
			//
			SortedList<sbyte, string> bitValueType_DataMap = new SortedList<sbyte, string>();
			// Column 6 is shown only when the target is not DeviceData and the source device in
			// column 0 is of bit type; None then fails CheckRequired.
			bitValueType_DataMap.Add((sbyte)BitValueType.None, Properties.Resources.BitValueTypeNoneText);
			bitValueType_DataMap.Add((sbyte)BitValueType.On, Properties.Resources.BitValueTypeOnText);
			bitValueType_DataMap.Add((sbyte)BitValueType.Off, Properties.Resources.BitValueTypeOffText);

			this.grdDeviceData.Cols[6].DataType = typeof(sbyte);
			this.grdDeviceData.Cols[6].DataMap = bitValueType_DataMap;

			//	Character string constant
			CustomTextBox tb = new CustomCharTextBox();
			// Column 7 takes a free-text constant of at most 16 characters. It is shown for a
			// non-bit source when the target is not DeviceData, and it must not be empty when
			// visible.
			tb.MaxLength = 16;
			this.grdDeviceData.Cols[7].Editor = tb;

			//
			// Month
			//
			SortedList<sbyte, string> monthType_DataMap = new SortedList<sbyte, string>();
			// Besides the twelve months the map has None, rejected by CheckRequired, and Any,
			// which grdDateSpecify_CellChanged copies to both the start and end rows.
			monthType_DataMap.Add((sbyte)MonthType.None, Properties.Resources.MonthTypeNoneText);
			monthType_DataMap.Add((sbyte)MonthType.January, Properties.Resources.MonthTypeJanuaryText);
			monthType_DataMap.Add((sbyte)MonthType.February, Properties.Resources.MonthTypeFebruaryText);
			monthType_DataMap.Add((sbyte)MonthType.March, Properties.Resources.MonthTypeMarchText);
			monthType_DataMap.Add((sbyte)MonthType.April, Properties.Resources.MonthTypeAprilText);
			monthType_DataMap.Add((sbyte)MonthType.May, Properties.Resources.MonthTypeMayText);
			monthType_DataMap.Add((sbyte)MonthType.June, Properties.Resources.MonthTypeJuneText);
			monthType_DataMap.Add((sbyte)MonthType.July, Properties.Resources.MonthTypeJulyText);
			monthType_DataMap.Add((sbyte)MonthType.August, Properties.Resources.MonthTypeAugustText);
			monthType_DataMap.Add((sbyte)MonthType.September, Properties.Resources.MonthTypeSeptemberText);
			monthType_DataMap.Add((sbyte)MonthType.October, Properties.Resources.MonthTypeOctoberText);
			monthType_DataMap.Add((sbyte)MonthType.November, Properties.Resources.MonthTypeNovemberText);
			monthType_DataMap.Add((sbyte)MonthType.December, Properties.Resources.MonthTypeDecemberText);
			monthType_DataMap.Add((sbyte)MonthType.Any, Properties.Resources.MonthTypeAnyText);

			// In the date grid, column 1 is the month and column 2 the day; rows 1 and 2 map to
			// DateRangeDataArray[0] and [1].
			this.grdDateSpecify.Cols[1].DataType = typeof(sbyte);
			this.grdDateSpecify.Cols[1].DataMap = monthType_DataMap;

			//
			// Day
			//
			SortedList<sbyte, string> dayType_DataMap = new SortedList<sbyte, string>();
			// Days run from Day01 to Day31 plus Last. Whether a day fits its month is not
			// restricted here but checked on OK by DataManager.CheckDate in CheckConsistency,
			// which also reports February problems with their own message.
			dayType_DataMap.Add((sbyte)DayType.None, Properties.Resources.DayTypeNoneText);
			dayType_DataMap.Add((sbyte)DayType.Day01, Properties.Resources.DayTypeDay01Text);
			dayType_DataMap.Add((sbyte)DayType.Day02, Properties.Resources.DayTypeDay02Text);
			dayType_DataMap.Add((sbyte)DayType.Day03, Properties.Resources.DayTypeDay03Text);
			dayType_DataMap.Add((sbyte)DayType.Day04, Properties.Resources.DayTypeDay04Text);
			dayType_DataMap.Add((sbyte)DayType.Day05, Properties.Resources.DayTypeDay05Text);
			dayType_DataMap.Add((sbyte)DayType.Day06, Properties.Resources.DayTypeDay06Text);
			dayType_DataMap.Add((sbyte)DayType.Day07, Properties.Resources.DayTypeDay07Text);
			dayType_DataMap.Add((sbyte)DayType.Day08, Properties.Resources.DayTypeDay08Text);
			dayType_DataMap.Add((sbyte)DayType.Day09, Properties.Resources.DayTypeDay09Text);
			dayType_DataMap.Add((sbyte)DayType.Day10, Properties.Resources.DayTypeDay10Text);
			dayType_DataMap.Add((sbyte)DayType.Day11, Properties.Resources.DayTypeDay11Text);
			dayType_DataMap.Add((sbyte)DayType.Day12, Properties.Resources.DayTypeDay12Text);
			dayType_DataMap.Add((sbyte)DayType.Day13, Properties.Resources.DayTypeDay13Text);
			dayType_DataMap.Add((sbyte)DayType.Day14, Properties.Resources.DayTypeDay14Text);
			dayType_DataMap.Add((sbyte)DayType.Day15, Properties.Resources.DayTypeDay15Text);
			dayType_DataMap.Add((sbyte)DayType.Day16, Properties.Resources.DayTypeDay16Text);
			dayType_DataMap.Add((sbyte)DayType.Day17, Properties.Resources.DayTypeDay17Text);
			dayType_DataMap.Add((sbyte)DayType.Day18, Properties.Resources.DayTypeDay18Text);
			dayType_DataMap.Add((sbyte)DayType.Day19, Properties.Resources.DayTypeDay19Text);
			dayType_DataMap.Add((sbyte)DayType.Day20, Properties.Resources.DayTypeDay20Text);
			dayType_DataMap.Add((sbyte)DayType.Day21, Properties.Resources.DayTypeDay21Text);
			dayType_DataMap.Add((sbyte)DayType.Day22, Properties.Resources.DayTypeDay22Text);
			dayType_DataMap.Add((sbyte)DayType.Day23, Properties.Resources.DayTypeDay23Text);
			dayType_DataMap.Add((sbyte)DayType.Day24, Properties.Resources.DayTypeDay24Text);
			dayType_DataMap.Add((sbyte)DayType.Day25, Properties.Resources.DayTypeDay25Text);
			dayType_DataMap.Add((sbyte)DayType.Day26, Properties.Resources.DayTypeDay26Text);
			dayType_DataMap.Add((sbyte)DayType.Day27, Properties.Resources.DayTypeDay27Text);
			dayType_DataMap.Add((sbyte)DayType.Day28, Properties.Resources.DayTypeDay28Text);
			dayType_DataMap.Add((sbyte)DayType.Day29, Properties.Resources.DayTypeDay29Text);
			dayType_DataMap.Add((sbyte)DayType.Day30, Properties.Resources.DayTypeDay30Text);
			dayType_DataMap.Add((sbyte)DayType.Day31, Properties.Resources.DayTypeDay31Text);
			dayType_DataMap.Add((sbyte)DayType.Last, Properties.Resources.DayTypeLastText);

			this.grdDateSpecify.Cols[2].DataType = typeof(sbyte);
			this.grdDateSpecify.Cols[2].DataMap = dayType_DataMap;

			//
			// Hour
			//
			SortedList<sbyte, string> hourType_DataMap = new SortedList<sbyte, string>();
			// Hours 00 to 23 plus None and Any; choosing Any in either row sets both rows to Any
			// through grdTimeSpecify_CellChanged.
			hourType_DataMap.Add((sbyte)HourType.None, Properties.Resources.HourTypeNoneText);
			hourType_DataMap.Add((sbyte)HourType.Hour00, Properties.Resources.HourTypeHour00Text);
			hourType_DataMap.Add((sbyte)HourType.Hour01, Properties.Resources.HourTypeHour01Text);
			hourType_DataMap.Add((sbyte)HourType.Hour02, Properties.Resources.HourTypeHour02Text);
			hourType_DataMap.Add((sbyte)HourType.Hour03, Properties.Resources.HourTypeHour03Text);
			hourType_DataMap.Add((sbyte)HourType.Hour04, Properties.Resources.HourTypeHour04Text);
			hourType_DataMap.Add((sbyte)HourType.Hour05, Properties.Resources.HourTypeHour05Text);
			hourType_DataMap.Add((sbyte)HourType.Hour06, Properties.Resources.HourTypeHour06Text);
			hourType_DataMap.Add((sbyte)HourType.Hour07, Properties.Resources.HourTypeHour07Text);
			hourType_DataMap.Add((sbyte)HourType.Hour08, Properties.Resources.HourTypeHour08Text);
			hourType_DataMap.Add((sbyte)HourType.Hour09, Properties.Resources.HourTypeHour09Text);
			hourType_DataMap.Add((sbyte)HourType.Hour10, Properties.Resources.HourTypeHour10Text);
			hourType_DataMap.Add((sbyte)HourType.Hour11, Properties.Resources.HourTypeHour11Text);
			hourType_DataMap.Add((sbyte)HourType.Hour12, Properties.Resources.HourTypeHour12Text);
			hourType_DataMap.Add((sbyte)HourType.Hour13, Properties.Resources.HourTypeHour13Text);
			hourType_DataMap.Add((sbyte)HourType.Hour14, Properties.Resources.HourTypeHour14Text);
			hourType_DataMap.Add((sbyte)HourType.Hour15, Properties.Resources.HourTypeHour15Text);
			hourType_DataMap.Add((sbyte)HourType.Hour16, Properties.Resources.HourTypeHour16Text);
			hourType_DataMap.Add((sbyte)HourType.Hour17, Properties.Resources.HourTypeHour17Text);
			hourType_DataMap.Add((sbyte)HourType.Hour18, Properties.Resources.HourTypeHour18Text);
			hourType_DataMap.Add((sbyte)HourType.Hour19, Properties.Resources.HourTypeHour19Text);
			hourType_DataMap.Add((sbyte)HourType.Hour20, Properties.Resources.HourTypeHour20Text);
			hourType_DataMap.Add((sbyte)HourType.Hour21, Properties.Resources.HourTypeHour21Text);
			hourType_DataMap.Add((sbyte)HourType.Hour22, Properties.Resources.HourTypeHour22Text);
			hourType_DataMap.Add((sbyte)HourType.Hour23, Properties.Resources.HourTypeHour23Text);
			hourType_DataMap.Add((sbyte)HourType.Any, Properties.Resources.HourTypeAnyText);

			// In the time grid, columns 1, 2 and 3 hold hour, minute and second, and rows 1 and 2
			// map to TimeRangeDataArray[0] and [1].
			this.grdTimeSpecify.Cols[1].DataType = typeof(sbyte);
			this.grdTimeSpecify.Cols[1].DataMap = hourType_DataMap;

			//
			// Minute
			//
			SortedList<sbyte, string> minuteType_DataMap = new SortedList<sbyte, string>();
			// Minutes 00 to 59 plus None and Any; Any is mirrored to both rows just as for hours.
			minuteType_DataMap.Add((sbyte)MinuteType.None, Properties.Resources.MinuteTypeNoneText);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute00, Properties.Resources.MinuteTypeMinute00Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute01, Properties.Resources.MinuteTypeMinute01Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute02, Properties.Resources.MinuteTypeMinute02Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute03, Properties.Resources.MinuteTypeMinute03Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute04, Properties.Resources.MinuteTypeMinute04Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute05, Properties.Resources.MinuteTypeMinute05Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute06, Properties.Resources.MinuteTypeMinute06Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute07, Properties.Resources.MinuteTypeMinute07Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute08, Properties.Resources.MinuteTypeMinute08Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute09, Properties.Resources.MinuteTypeMinute09Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute10, Properties.Resources.MinuteTypeMinute10Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute11, Properties.Resources.MinuteTypeMinute11Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute12, Properties.Resources.MinuteTypeMinute12Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute13, Properties.Resources.MinuteTypeMinute13Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute14, Properties.Resources.MinuteTypeMinute14Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute15, Properties.Resources.MinuteTypeMinute15Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute16, Properties.Resources.MinuteTypeMinute16Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute17, Properties.Resources.MinuteTypeMinute17Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute18, Properties.Resources.MinuteTypeMinute18Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute19, Properties.Resources.MinuteTypeMinute19Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute20, Properties.Resources.MinuteTypeMinute20Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute21, Properties.Resources.MinuteTypeMinute21Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute22, Properties.Resources.MinuteTypeMinute22Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute23, Properties.Resources.MinuteTypeMinute23Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute24, Properties.Resources.MinuteTypeMinute24Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute25, Properties.Resources.MinuteTypeMinute25Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute26, Properties.Resources.MinuteTypeMinute26Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute27, Properties.Resources.MinuteTypeMinute27Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute28, Properties.Resources.MinuteTypeMinute28Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute29, Properties.Resources.MinuteTypeMinute29Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute30, Properties.Resources.MinuteTypeMinute30Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute31, Properties.Resources.MinuteTypeMinute31Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute32, Properties.Resources.MinuteTypeMinute32Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute33, Properties.Resources.MinuteTypeMinute33Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute34, Properties.Resources.MinuteTypeMinute34Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute35, Properties.Resources.MinuteTypeMinute35Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute36, Properties.Resources.MinuteTypeMinute36Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute37, Properties.Resources.MinuteTypeMinute37Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute38, Properties.Resources.MinuteTypeMinute38Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute39, Properties.Resources.MinuteTypeMinute39Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute40, Properties.Resources.MinuteTypeMinute40Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute41, Properties.Resources.MinuteTypeMinute41Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute42, Properties.Resources.MinuteTypeMinute42Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute43, Properties.Resources.MinuteTypeMinute43Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute44, Properties.Resources.MinuteTypeMinute44Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute45, Properties.Resources.MinuteTypeMinute45Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute46, Properties.Resources.MinuteTypeMinute46Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute47, Properties.Resources.MinuteTypeMinute47Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute48, Properties.Resources.MinuteTypeMinute48Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute49, Properties.Resources.MinuteTypeMinute49Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute50, Properties.Resources.MinuteTypeMinute50Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute51, Properties.Resources.MinuteTypeMinute51Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute52, Properties.Resources.MinuteTypeMinute52Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute53, Properties.Resources.MinuteTypeMinute53Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute54, Properties.Resources.MinuteTypeMinute54Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute55, Properties.Resources.MinuteTypeMinute55Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute56, Properties.Resources.MinuteTypeMinute56Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute57, Properties.Resources.MinuteTypeMinute57Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute58, Properties.Resources.MinuteTypeMinute58Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Minute59, Properties.Resources.MinuteTypeMinute59Text);
			minuteType_DataMap.Add((sbyte)MinuteType.Any, Properties.Resources.MinuteTypeAnyText);

			this.grdTimeSpecify.Cols[2].DataType = typeof(sbyte);
			this.grdTimeSpecify.Cols[2].DataMap = minuteType_DataMap;

			//
			// Second
			//
			SortedList<sbyte, string> secondType_DataMap = new SortedList<sbyte, string>();
			// The seconds map has no Any entry, so grdTimeSpecify_CellChanged has no case for
			// column 3.
			secondType_DataMap.Add((sbyte)SecondType.None, Properties.Resources.SecondTypeNoneText);
			secondType_DataMap.Add((sbyte)SecondType.Second00, Properties.Resources.SecondTypeSecond00Text);
			secondType_DataMap.Add((sbyte)SecondType.Second01, Properties.Resources.SecondTypeSecond01Text);
			secondType_DataMap.Add((sbyte)SecondType.Second02, Properties.Resources.SecondTypeSecond02Text);
			secondType_DataMap.Add((sbyte)SecondType.Second03, Properties.Resources.SecondTypeSecond03Text);
			secondType_DataMap.Add((sbyte)SecondType.Second04, Properties.Resources.SecondTypeSecond04Text);
			secondType_DataMap.Add((sbyte)SecondType.Second05, Properties.Resources.SecondTypeSecond05Text);
			secondType_DataMap.Add((sbyte)SecondType.Second06, Properties.Resources.SecondTypeSecond06Text);
			secondType_DataMap.Add((sbyte)SecondType.Second07, Properties.Resources.SecondTypeSecond07Text);
			secondType_DataMap.Add((sbyte)SecondType.Second08, Properties.Resources.SecondTypeSecond08Text);
			secondType_DataMap.Add((sbyte)SecondType.Second09, Properties.Resources.SecondTypeSecond09Text);
			secondType_DataMap.Add((sbyte)SecondType.Second10, Properties.Resources.SecondTypeSecond10Text);
			secondType_DataMap.Add((sbyte)SecondType.Second11, Properties.Resources.SecondTypeSecond11Text);
			secondType_DataMap.Add((sbyte)SecondType.Second12, Properties.Resources.SecondTypeSecond12Text);
			secondType_DataMap.Add((sbyte)SecondType.Second13, Properties.Resources.SecondTypeSecond13Text);
			secondType_DataMap.Add((sbyte)SecondType.Second14, Properties.Resources.SecondTypeSecond14Text);
			secondType_DataMap.Add((sbyte)SecondType.Second15, Properties.Resources.SecondTypeSecond15Text);
			secondType_DataMap.Add((sbyte)SecondType.Second16, Properties.Resources.SecondTypeSecond16Text);
			secondType_DataMap.Add((sbyte)SecondType.Second17, Properties.Resources.SecondTypeSecond17Text);
			secondType_DataMap.Add((sbyte)SecondType.Second18, Properties.Resources.SecondTypeSecond18Text);
			secondType_DataMap.Add((sbyte)SecondType.Second19, Properties.Resources.SecondTypeSecond19Text);
			secondType_DataMap.Add((sbyte)SecondType.Second20, Properties.Resources.SecondTypeSecond20Text);
			secondType_DataMap.Add((sbyte)SecondType.Second21, Properties.Resources.SecondTypeSecond21Text);
			secondType_DataMap.Add((sbyte)SecondType.Second22, Properties.Resources.SecondTypeSecond22Text);
			secondType_DataMap.Add((sbyte)SecondType.Second23, Properties.Resources.SecondTypeSecond23Text);
			secondType_DataMap.Add((sbyte)SecondType.Second24, Properties.Resources.SecondTypeSecond24Text);
			secondType_DataMap.Add((sbyte)SecondType.Second25, Properties.Resources.SecondTypeSecond25Text);
			secondType_DataMap.Add((sbyte)SecondType.Second26, Properties.Resources.SecondTypeSecond26Text);
			secondType_DataMap.Add((sbyte)SecondType.Second27, Properties.Resources.SecondTypeSecond27Text);
			secondType_DataMap.Add((sbyte)SecondType.Second28, Properties.Resources.SecondTypeSecond28Text);
			secondType_DataMap.Add((sbyte)SecondType.Second29, Properties.Resources.SecondTypeSecond29Text);
			secondType_DataMap.Add((sbyte)SecondType.Second30, Properties.Resources.SecondTypeSecond30Text);
			secondType_DataMap.Add((sbyte)SecondType.Second31, Properties.Resources.SecondTypeSecond31Text);
			secondType_DataMap.Add((sbyte)SecondType.Second32, Properties.Resources.SecondTypeSecond32Text);
			secondType_DataMap.Add((sbyte)SecondType.Second33, Properties.Resources.SecondTypeSecond33Text);
			secondType_DataMap.Add((sbyte)SecondType.Second34, Properties.Resources.SecondTypeSecond34Text);
			secondType_DataMap.Add((sbyte)SecondType.Second35, Properties.Resources.SecondTypeSecond35Text);
			secondType_DataMap.Add((sbyte)SecondType.Second36, Properties.Resources.SecondTypeSecond36Text);
			secondType_DataMap.Add((sbyte)SecondType.Second37, Properties.Resources.SecondTypeSecond37Text);
			secondType_DataMap.Add((sbyte)SecondType.Second38, Properties.Resources.SecondTypeSecond38Text);
			secondType_DataMap.Add((sbyte)SecondType.Second39, Properties.Resources.SecondTypeSecond39Text);
			secondType_DataMap.Add((sbyte)SecondType.Second40, Properties.Resources.SecondTypeSecond40Text);
			secondType_DataMap.Add((sbyte)SecondType.Second41, Properties.Resources.SecondTypeSecond41Text);
			secondType_DataMap.Add((sbyte)SecondType.Second42, Properties.Resources.SecondTypeSecond42Text);
			secondType_DataMap.Add((sbyte)SecondType.Second43, Properties.Resources.SecondTypeSecond43Text);
			secondType_DataMap.Add((sbyte)SecondType.Second44, Properties.Resources.SecondTypeSecond44Text);
			secondType_DataMap.Add((sbyte)SecondType.Second45, Properties.Resources.SecondTypeSecond45Text);
			secondType_DataMap.Add((sbyte)SecondType.Second46, Properties.Resources.SecondTypeSecond46Text);
			secondType_DataMap.Add((sbyte)SecondType.Second47, Properties.Resources.SecondTypeSecond47Text);
			secondType_DataMap.Add((sbyte)SecondType.Second48, Properties.Resources.SecondTypeSecond48Text);
			secondType_DataMap.Add((sbyte)SecondType.Second49, Properties.Resources.SecondTypeSecond49Text);
			secondType_DataMap.Add((sbyte)SecondType.Second50, Properties.Resources.SecondTypeSecond50Text);
			secondType_DataMap.Add((sbyte)SecondType.Second51, Properties.Resources.SecondTypeSecond51Text);
			secondType_DataMap.Add((sbyte)SecondType.Second52, Properties.Resources.SecondTypeSecond52Text);
			secondType_DataMap.Add((sbyte)SecondType.Second53, Properties.Resources.SecondTypeSecond53Text);
			secondType_DataMap.Add((sbyte)SecondType.Second54, Properties.Resources.SecondTypeSecond54Text);
			secondType_DataMap.Add((sbyte)SecondType.Second55, Properties.Resources.SecondTypeSecond55Text);
			secondType_DataMap.Add((sbyte)SecondType.Second56, Properties.Resources.SecondTypeSecond56Text);
			secondType_DataMap.Add((sbyte)SecondType.Second57, Properties.Resources.SecondTypeSecond57Text);
			secondType_DataMap.Add((sbyte)SecondType.Second58, Properties.Resources.SecondTypeSecond58Text);
			secondType_DataMap.Add((sbyte)SecondType.Second59, Properties.Resources.SecondTypeSecond59Text);

			// All seven combo columns now carry maps. RedrawComboList attaches the device-index
			// maps for columns 0 and 4 later, on Load, because those depend on the current device
			// data.
			this.grdTimeSpecify.Cols[3].DataType = typeof(sbyte);
			this.grdTimeSpecify.Cols[3].DataMap = secondType_DataMap;
		}

		private void FilterForm_Load(object sender, EventArgs e)
		{
			// StartChange opens the change scope that FormClosing later ends with either Commit or
			// Rollback. Every write below, including a default entry created by
			// GetFilterDetailData, happens after it.
			DataManager dm = DataManager.GetInstance();
			dm.StartChange();

			// Runs before RedrawComboList so that the combo list is built from the device data
			// array as it stands after this call.
			DataManager.OptimizeDeviceData(this._settingType, this._settingIndex);

			// The device-index map must exist before columns 0 and 4 receive their values, or the
			// stored index would have no title to display.
			this.RedrawComboList();

			// If the slot is empty, GetFilterDetailData creates a default entry and stores it, so
			// the form always has an object to read from.
			FilterDetailData fdd = this.GetFilterDetailData();

			// Exactly one of the four comparisons is true, so one radio button is checked
			// according to the stored FilterType.
			this.rdoFilterTypeDevice.BoolValue = (fdd.FilterType == FilterType.Device);
			this.rdoFilterTypeDate.BoolValue = (fdd.FilterType == FilterType.Date);
			this.rdoFilterTypeTime.BoolValue = (fdd.FilterType == FilterType.Time);
			this.rdoFilterTypeWeek.BoolValue = (fdd.FilterType == FilterType.Week);

			// Only the data columns are filled; the button columns 1 and 5 hold no value.
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 0, fdd.ConditionData.IDeviceDataIndex);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 2, fdd.ConditionData.CompareConditionType);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 3, fdd.ConditionData.CompareTargetType);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 4, fdd.ConditionData.IDeviceDataTargetIndex);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 6, fdd.ConditionData.BitValueType);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 7, fdd.ConditionData.StrValue);

			// Index 0 of each range array fills the start row and index 1 the end row; FormClosing
			// reads them back in the same layout.
			this.grdDateSpecify.SetValue(DATE_GRID_START_ROW, 1, fdd.DateRangeDataArray[0].MonthType);
			this.grdDateSpecify.SetValue(DATE_GRID_START_ROW, 2, fdd.DateRangeDataArray[0].DayType);

			this.grdDateSpecify.SetValue(DATE_GRID_END_ROW, 1, fdd.DateRangeDataArray[1].MonthType);
			this.grdDateSpecify.SetValue(DATE_GRID_END_ROW, 2, fdd.DateRangeDataArray[1].DayType);

			this.grdTimeSpecify.SetValue(TIME_GRID_START_ROW, 1, fdd.TimeRangeDataArray[0].HourType);
			this.grdTimeSpecify.SetValue(TIME_GRID_START_ROW, 2, fdd.TimeRangeDataArray[0].MinuteType);
			this.grdTimeSpecify.SetValue(TIME_GRID_START_ROW, 3, fdd.TimeRangeDataArray[0].SecondType);

			this.grdTimeSpecify.SetValue(TIME_GRID_END_ROW, 1, fdd.TimeRangeDataArray[1].HourType);
			this.grdTimeSpecify.SetValue(TIME_GRID_END_ROW, 2, fdd.TimeRangeDataArray[1].MinuteType);
			this.grdTimeSpecify.SetValue(TIME_GRID_END_ROW, 3, fdd.TimeRangeDataArray[1].SecondType);

			this.chkMonday.BoolValue = fdd.BMonday;
			this.chkTuesday.BoolValue = fdd.BTuesday;
			this.chkWednesday.BoolValue = fdd.BWednesday;
			this.chkThursday.BoolValue = fdd.BThursday;
			this.chkFriday.BoolValue = fdd.BFriday;
			this.chkSaturday.BoolValue = fdd.BSaturday;
			this.chkSunday.BoolValue = fdd.BSunday;
			this.chkWeek.BoolValue = fdd.BWeek;
			this.chkWeek1.BoolValue = fdd.BWeek1;
			this.chkWeek2.BoolValue = fdd.BWeek2;
			this.chkWeek3.BoolValue = fdd.BWeek3;
			this.chkWeek4.BoolValue = fdd.BWeek4;
			this.chkWeek5.BoolValue = fdd.BWeek5;

			// A null sender requests the full refresh: title, the label texts for the setting's
			// kind, and the enabled state of every section.
			this.RedrawControls(null);

			// Cleared last because setting the controls above may already have run the DataChanged
			// handlers wired in InitializeComponent.
			this.isChanged = false;
		}

		/// <summary>
		/// Only OK and Cancel are handled. Any other DialogResult falls through both branches
		/// without committing or rolling back.
		/// </summary>
		private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (((Form) sender).DialogResult == DialogResult.OK)
			{
				// While a cell editor is still open, the close is cancelled and focus returns to
				// the grid, so values are never read mid-edit; the user presses OK again.
				if (this.grdDeviceData.Editor != null)
				{
					this.grdDeviceData.Focus();
					e.Cancel = true;
					return;
				}

				// CheckRequired shows its own messages and may clear chkWeek after asking the
				// user, which affects the BWeek value read below.
				if (!this.CheckRequired())
				{
					e.Cancel = true;
					return;
				}

				DataManager dm = DataManager.GetInstance();

				// A new object is built instead of editing the stored one. Every section is
				// copied, including the sections of filter types that are not selected.
				FilterDetailData fdd = new FilterDetailData();

				// These are separate ifs, so if more than one radio reported true the last would
				// win. If none is true, FilterType keeps the default of a new FilterDetailData.
				if (this.rdoFilterTypeDevice.BoolValue)
				{
					fdd.FilterType = FilterType.Device;
				}
				if (this.rdoFilterTypeDate.BoolValue)
				{
					fdd.FilterType = FilterType.Date;
				}
				if (this.rdoFilterTypeTime.BoolValue)
				{
					fdd.FilterType = FilterType.Time;
				}
				if (this.rdoFilterTypeWeek.BoolValue)
				{
					fdd.FilterType = FilterType.Week;
				}

				// Each cell value is taken by a direct cast to the field's type.
				fdd.ConditionData.IDeviceDataIndex = (int) this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 0);
				fdd.ConditionData.CompareConditionType = (CompareConditionType) this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 2);
				fdd.ConditionData.CompareTargetType = (CompareTargetType) this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 3);
				fdd.ConditionData.IDeviceDataTargetIndex = (int) this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 4);
				fdd.ConditionData.BitValueType = (BitValueType) this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 6);
				fdd.ConditionData.StrValue = (string) this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 7);

				fdd.DateRangeDataArray[0].MonthType = (MonthType) this.grdDateSpecify.GetValue(DATE_GRID_START_ROW, 1);
				fdd.DateRangeDataArray[0].DayType = (DayType) this.grdDateSpecify.GetValue(DATE_GRID_START_ROW, 2);

				fdd.DateRangeDataArray[1].MonthType = (MonthType) this.grdDateSpecify.GetValue(DATE_GRID_END_ROW, 1);
				fdd.DateRangeDataArray[1].DayType = (DayType) this.grdDateSpecify.GetValue(DATE_GRID_END_ROW, 2);

				fdd.TimeRangeDataArray[0].HourType = (HourType) this.grdTimeSpecify.GetValue(TIME_GRID_START_ROW, 1);
				fdd.TimeRangeDataArray[0].MinuteType = (MinuteType) this.grdTimeSpecify.GetValue(TIME_GRID_START_ROW, 2);
				fdd.TimeRangeDataArray[0].SecondType = (SecondType) this.grdTimeSpecify.GetValue(TIME_GRID_START_ROW, 3);

				fdd.TimeRangeDataArray[1].HourType = (HourType) this.grdTimeSpecify.GetValue(TIME_GRID_END_ROW, 1);
				fdd.TimeRangeDataArray[1].MinuteType = (MinuteType) this.grdTimeSpecify.GetValue(TIME_GRID_END_ROW, 2);
				fdd.TimeRangeDataArray[1].SecondType = (SecondType) this.grdTimeSpecify.GetValue(TIME_GRID_END_ROW, 3);

				fdd.BMonday = chkMonday.BoolValue;
				fdd.BTuesday = chkTuesday.BoolValue;
				fdd.BWednesday = chkWednesday.BoolValue;
				fdd.BThursday = chkThursday.BoolValue;
				fdd.BFriday = chkFriday.BoolValue;
				fdd.BSaturday = chkSaturday.BoolValue;
				fdd.BSunday = chkSunday.BoolValue;
				fdd.BWeek = chkWeek.BoolValue;
				fdd.BWeek1 = chkWeek1.BoolValue;
				fdd.BWeek2 = chkWeek2.BoolValue;
				fdd.BWeek3 = chkWeek3.BoolValue;
				fdd.BWeek4 = chkWeek4.BoolValue;
				fdd.BWeek5 = chkWeek5.BoolValue;

				// The entry is stored before CheckConsistency because that check reads it back
				// through GetFilterDetailData. If the check fails, the new entry stays in the slot
				// until a later Commit or Rollback.
				this.SetFilterDetailData(fdd);

				if (!this.CheckConsistency())
				{
					e.Cancel = true;
					return;
				}

				// Runs again after the new entry is in place and before Commit, the same call Load
				// made before building the combo list.
				DataManager.OptimizeDeviceData(this._settingType, this._settingIndex);

				// A failing Commit reports its AppException and cancels the close, so the dialog
				// stays open with the user's values.
				try
				{
					dm.Commit();
				} catch (AppException ae)
				{
					ae.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;
					return;
				}
			}
			else if (((Form) sender).DialogResult == DialogResult.Cancel)
			{
				// The question is asked only when something changed. Any answer other than OK
				// cancels the close and skips the rollback.
				if (this.isChanged)
				{
					CtrlError cr = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.DialogCancelConfirmMessage);

					if (cr.ShowMessageBox() != DialogResult.OK)
					{
						e.Cancel = true;
						return;
					}
				}

				// Rollback ends the change scope opened in Load, including any default entry or
				// new device data created while the dialog was open.
				DataManager dm = DataManager.GetInstance();

				dm.Rollback();
			}
		}

		/// <summary>
		/// Returns true only when every enabled section is complete. The Enabled state comes from
		/// RedrawControls, so only the selected filter type's fields are required. All missing
		/// items are collected and shown in one message, not stopped at the first.
		/// </summary>
		private bool CheckRequired()
		{
			List<AppError> ael = new List<AppError>();

			if (this.grdDeviceData.Enabled)
			{
				// Null, the not-selected index and the add index all count as missing, because
				// none of them refers to an existing device data entry.
				if (this.grdDeviceData[DEVICE_GRID_ROW, 0] == null || ((int) this.grdDeviceData[DEVICE_GRID_ROW, 0] == DEVICE_DATA_INDEX_NONE) || ((int) this.grdDeviceData[DEVICE_GRID_ROW, 0] == DEVICE_DATA_INDEX_ADD))
				{
					string title = string.Format(
						"{0}[{1}]",
						this.grdDeviceData.ItemName,
						Properties.Resources.DeviceDataGridColDeviceDataIndexText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				// The None key of the map is treated the same as an empty cell.
				if (this.grdDeviceData[DEVICE_GRID_ROW, 2] == null || (CompareConditionType) this.grdDeviceData[DEVICE_GRID_ROW, 2] == CompareConditionType.None)
				{
					string title = string.Format(
						"{0}[{1}]",
						this.grdDeviceData.ItemName,
						Properties.Resources.DeviceDataGridColCompareConditionTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdDeviceData[DEVICE_GRID_ROW, 3] == null || (CompareTargetType) this.grdDeviceData[DEVICE_GRID_ROW, 3] == CompareTargetType.None)
				{
					string title = string.Format(
						"{0}[{1}]",
						this.grdDeviceData.ItemName,
						Properties.Resources.DeviceDataGridColCompareTargetTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				// Columns 4, 6 and 7 are checked only while visible, mirroring RedrawTargetValue.
				// A DeviceData target needs column 4, a bit source needs column 6, and any other
				// combination needs column 7.
				if (this.grdDeviceData.Cols[4].Visible)
				{
					if (
						this.grdDeviceData[DEVICE_GRID_ROW, 4] == null ||
						((int) this.grdDeviceData[DEVICE_GRID_ROW, 4] == DEVICE_DATA_INDEX_NONE) ||
						((int) this.grdDeviceData[DEVICE_GRID_ROW, 4] == DEVICE_DATA_INDEX_ADD))
					{
						string title = string.Format(
							"{0}[{1}]",
							this.grdDeviceData.ItemName,
							Properties.Resources.DeviceDataGridColDeviceDataTargetIndexText
						);

						ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
					}
				}

				if (this.grdDeviceData.Cols[6].Visible)
				{
					if (this.grdDeviceData[DEVICE_GRID_ROW, 6] == null || (BitValueType) this.grdDeviceData[DEVICE_GRID_ROW, 6] == BitValueType.None)
					{
						string title = string.Format(
							"{0}[{1}]",
							this.grdDeviceData.ItemName,
							Properties.Resources.DeviceDataGridColDeviceDataTargetIndexText
						);

						ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
					}
				}

				if (this.grdDeviceData.Cols[7].Visible)
				{
					// Both null and an empty string fail, since the cell content is cast to string
					// first.
					if ( String.IsNullOrEmpty((string) this.grdDeviceData[DEVICE_GRID_ROW, 7]))
					{
						string title = string.Format(
							"{0}[{1}]",
							this.grdDeviceData.ItemName,
							Properties.Resources.DeviceDataGridColDeviceDataTargetIndexText
						);

						ael.Add(new Data.Error.DataRequiredError(CLASS_CODE, 0, title));
					}
				}
			}

			// All four date cells, month and day for both start and end, must hold a value other
			// than None.
			if (this.grdDateSpecify.Enabled)
			{
				if (this.grdDateSpecify[1, 1] == null || (MonthType) this.grdDateSpecify[1, 1] == MonthType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdDateSpecify.ItemName,
						Properties.Resources.DateSpecifyGridRangeStartText,
						Properties.Resources.DateSpecifyGridColMonthTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdDateSpecify[1, 2] == null || (DayType) this.grdDateSpecify[1, 2] == DayType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdDateSpecify.ItemName,
						Properties.Resources.DateSpecifyGridRangeStartText,
						Properties.Resources.DateSpecifyGridColDayTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdDateSpecify[2, 1] == null || (MonthType) this.grdDateSpecify[2, 1] == MonthType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdDateSpecify.ItemName,
						Properties.Resources.DateSpecifyGridRangeEndText,
						Properties.Resources.DateSpecifyGridColMonthTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdDateSpecify[2, 2] == null || (DayType) this.grdDateSpecify[2, 2] == DayType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdDateSpecify.ItemName,
						Properties.Resources.DateSpecifyGridRangeEndText,
						Properties.Resources.DateSpecifyGridColDayTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}
			}

			// All six time cells, hour, minute and second for both rows, must hold a value other
			// than None.
			if (this.grdTimeSpecify.Enabled)
			{
				if (this.grdTimeSpecify[1, 1] == null || (HourType) this.grdTimeSpecify[1, 1] == HourType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdTimeSpecify.ItemName,
						Properties.Resources.TimeSpecifyGridRangeStartText,
						Properties.Resources.TimeSpecifyGridColHourTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdTimeSpecify[1, 2] == null || (MinuteType) this.grdTimeSpecify[1, 2] == MinuteType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdTimeSpecify.ItemName,
						Properties.Resources.TimeSpecifyGridRangeStartText,
						Properties.Resources.TimeSpecifyGridColMinuteTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdTimeSpecify[1, 3] == null || (SecondType) this.grdTimeSpecify[1, 3] == SecondType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdTimeSpecify.ItemName,
						Properties.Resources.TimeSpecifyGridRangeStartText,
						Properties.Resources.TimeSpecifyGridColSecondTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdTimeSpecify[2, 1] == null || (HourType) this.grdTimeSpecify[2, 1] == HourType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdTimeSpecify.ItemName,
						Properties.Resources.TimeSpecifyGridRangeEndText,
						Properties.Resources.TimeSpecifyGridColHourTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdTimeSpecify[2, 2] == null || (MinuteType) this.grdTimeSpecify[2, 2] == MinuteType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdTimeSpecify.ItemName,
						Properties.Resources.TimeSpecifyGridRangeEndText,
						Properties.Resources.TimeSpecifyGridColMinuteTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}

				if (this.grdTimeSpecify[2, 3] == null || (SecondType) this.grdTimeSpecify[2, 3] == SecondType.None)
				{
					string title = string.Format(
						"{0}[{1}:{2}]",
						this.grdTimeSpecify.ItemName,
						Properties.Resources.TimeSpecifyGridRangeEndText,
						Properties.Resources.TimeSpecifyGridColSecondTypeText
					);

					ael.Add(new Data.Error.DataRequiredComboBoxError(CLASS_CODE, 0, title));
				}
			}

			// With the week type selected, at least one weekday must be ticked.
			if (this.rdoFilterTypeWeek.Checked)
			{
				if ((!(this.chkMonday.Checked || this.chkTuesday.Checked || this.chkWednesday.Checked || this.chkThursday.Checked || this.chkFriday.Checked || this.chkSaturday.Checked || this.chkSunday.Checked)))
				{
					ael.Add(new Data.Error.DataRequiredError(CLASS_CODE, 0, this.grpWeekdayCondition.Text));
				}
			}

			// All missing items collected above appear together in this one message, after which
			// the method returns false.
			AppCheckResult acr = new AppCheckResult(ael);
			if (acr.IsError)
			{
				acr.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			// Runs only after the required checks pass. If the week option is ticked with no week
			// number, OK unticks chkWeek and validation continues, so the saved entry gets BWeek
			// false; any other answer stops the save.
			if (this.chkWeek.Checked)
			{
				if (!(this.chkWeek1.Checked || this.chkWeek2.Checked || this.chkWeek3.Checked || this.chkWeek4.Checked || this.chkWeek5.Checked))
				{
					CtrlError cr = new CtrlError(GuiIconIdType.Question, CLASS_CODE, 0, Properties.Resources.FilterDetailDataWeekConfirmMessage);
					DialogResult dr = cr.ShowMessageBox(MessageBoxButtons.OKCancel);

					if (dr == DialogResult.OK)
					{
						this.chkWeek.Checked = false;
					} else
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Works on the entry just stored by FormClosing. A device filter is checked by
		/// DataManager.CheckConditionData, a date filter has each row checked by
		/// DataManager.CheckDate, and CheckFilterDataRangeAny runs for every type once the
		/// type-specific checks pass.
		/// </summary>
		private bool CheckConsistency()
		{
			DataManager dm = DataManager.GetInstance();

			FilterDetailData fdd = this.GetFilterDetailData();

			if (fdd.FilterType == FilterType.Device)
			{
				ConditionData cd = fdd.ConditionData;
				AppCheckResult cr = DataManager.CheckConditionData(cd, this._settingType, this._settingIndex);

				if (cr.IsError)
				{
					cr.ShowMessageBox(CLASS_CODE, 0);
					return false;
				}
			}

			if (fdd.FilterType == FilterType.Date)
			{
				List<AppError> ael = new List<AppError>();
				AppCheckResult acr;

				// Each row is checked on its own and both errors are gathered, so an invalid start
				// and an invalid end are reported in one message.
				if (fdd.DateRangeDataArray[0] != null)
				{
					acr = DataManager.CheckDate(fdd.DateRangeDataArray[0].MonthType, fdd.DateRangeDataArray[0].DayType);

					if (acr.IsError)
					{
						// The message is filled with the grid name, the row caption and the
						// displayed month and day texts, so the user sees the row exactly as shown
						// in the grid.
						string msg = string.Format(
							Properties.Resources.DateCheckErrorMessage,
							this.grdDateSpecify.ItemName,
							Properties.Resources.DateSpecifyGridRangeStartText,
							this.grdDateSpecify.GetDataDisplay(1, 1),
							this.grdDateSpecify.GetDataDisplay(1, 2));

						// Only the first error of the result is inspected. A FebCheckError swaps
						// in the February-specific message with the same arguments.
						if (acr.ErrorList[0] is Data.Error.FebCheckError)
						{
							msg = string.Format(
								Properties.Resources.FebCheckErrorMessage,
								this.grdDateSpecify.ItemName,
								Properties.Resources.DateSpecifyGridRangeStartText,
								this.grdDateSpecify.GetDataDisplay(1, 1),
								this.grdDateSpecify.GetDataDisplay(1, 2));
						}

						CtrlError cr = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
						ael.Add(cr);
					}
				}
				if (fdd.DateRangeDataArray[1] != null)
				{
					acr = DataManager.CheckDate(fdd.DateRangeDataArray[1].MonthType, fdd.DateRangeDataArray[1].DayType);

					if (acr.IsError)
					{
						string msg = string.Format(
							Properties.Resources.DateCheckErrorMessage,
							this.grdDateSpecify.ItemName,
							Properties.Resources.DateSpecifyGridRangeEndText,
							this.grdDateSpecify.GetDataDisplay(2, 1),
							this.grdDateSpecify.GetDataDisplay(2, 2));

						if (acr.ErrorList[0] is Data.Error.FebCheckError)
						{
							msg = string.Format(
								Properties.Resources.FebCheckErrorMessage,
								this.grdDateSpecify.ItemName,
								Properties.Resources.DateSpecifyGridRangeEndText,
								this.grdDateSpecify.GetDataDisplay(2, 1),
								this.grdDateSpecify.GetDataDisplay(2, 2));
						}

						CtrlError cr = new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, msg);
						ael.Add(cr);
					}
				}

				acr = new AppCheckResult(ael);
				if (acr.IsError)
				{
					acr.ShowMessageBox(CLASS_CODE, 0);
					return false;
				}
			}

			// Reached by every filter type whose type-specific check passed, so this range check
			// applies to device, date, time and week filters alike.
			AppCheckResult acr1 = DataManager.CheckFilterDataRangeAny(fdd);

			if (acr1.IsError)
			{
				acr1.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shared by the CheckedChanged events of all check boxes and radio buttons and by the
		/// ChangeEdit events of the three grids. It refreshes what depends on the sender, then
		/// marks the form as changed.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			RedrawControls(sender);

			this.isChanged = true;
		}

		/// <summary>
		/// A null sender does the full refresh. Any other sender updates only the controls that
		/// depend on it. Weekday boxes, week-number boxes and the grids match no branch below, so
		/// for them only isChanged is updated by the caller.
		/// </summary>
		private void RedrawControls(object sender)
		{
			if (sender == null)
			{
				// Only an Always-type logging setting gets a different window title; in every
				// other case the title set from resources stays.
				if (this._settingType == SettingType.Logging)
				{
					DataManager dm = DataManager.GetInstance();

					LoggingTypeData ltd = dm.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingTypeData;
					if (ltd.LoggingType == LoggingType.Always)
					{
						this.Text = Properties.Resources.FilterFormTitleLoggingText;
					}
				}

				//
				// Device Data.
				// Exception:  DeviceData is continuous
				//
				if (this._settingType == SettingType.Report)
				{
					// For a report whose device data is continuous, the device radio is disabled.
					// GetFilterDetailData matches this by defaulting new entries to the Date type.
					if (DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex))
					{
						this.rdoFilterTypeDevice.Enabled = false;	//	Do not use the Device Data setting filter type
					}
				}

				DataManager dm1 = DataManager.GetInstance();

				// The five label texts depend on the setting kind, on Trigger versus other logging
				// types, and on whether ExeType is Exe. That gives six text sets; an unlisted
				// setting type keeps the texts from resources.
				if (this._settingType == SettingType.Logging)
				{
					if (dm1.SettingData.LoggingSettingDataArray[ this._settingIndex].LoggingTypeData.LoggingType == LoggingType.Trigger)
					{
						if (dm1.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingFilterData.ExeType == ExeType.Exe)
						{
							this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelTriggerLoggingExeText;
							this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelTriggerLoggingExeText;
							this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelTriggerLoggingExeText;
							this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelTriggerLoggingExeText;
							this.lblWeek.Text = Properties.Resources.WeekLabelTriggerLoggingExeText;

						} else
						{
							this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelTriggerLoggingNotExeText;
							this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelTriggerLoggingNotExeText;
							this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelTriggerLoggingNotExeText;
							this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelTriggerLoggingNotExeText;
							this.lblWeek.Text = Properties.Resources.WeekLabelTriggerLoggingNotExeText;
						}

					} else
					{
						if (dm1.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingFilterData.ExeType == ExeType.Exe)
						{
							this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelLoggingExeText;
							this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelLoggingExeText;
							this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelLoggingExeText;
							this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelLoggingExeText;
							this.lblWeek.Text = Properties.Resources.WeekLabelLoggingExeText;

						} else
						{
							this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelLoggingNotExeText;
							this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelLoggingNotExeText;
							this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelLoggingNotExeText;
							this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelLoggingNotExeText;
							this.lblWeek.Text = Properties.Resources.WeekLabelLoggingNotExeText;
						}
					}
				} else if (this._settingType == SettingType.Event)
				{
					if (dm1.SettingData.EventSettingDataArray[this._settingIndex].EventFilterData.ExeType == ExeType.Exe)
					{
						this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelEventExeText;
						this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelEventExeText;
						this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelEventExeText;
						this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelEventExeText;
						this.lblWeek.Text = Properties.Resources.WeekLabelEventExeText;

					} else
					{
						this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelEventNotExeText;
						this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelEventNotExeText;
						this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelEventNotExeText;
						this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelEventNotExeText;
						this.lblWeek.Text = Properties.Resources.WeekLabelEventNotExeText;
					}
				} else if (this._settingType == SettingType.Report)
				{
					if (dm1.SettingData.ReportSettingDataArray[this._settingIndex].ReportFilterData.ExeType == ExeType.Exe)
					{
						this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelReportExeText;
						this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelReportExeText;
						this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelReportExeText;
						this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelReportExeText;
						this.lblWeek.Text = Properties.Resources.WeekLabelReportExeText;

					} else
					{
						this.lblFilterTypeDevice.Text = Properties.Resources.FilterTypeDeviceLabelReportNotExeText;
						this.lblFilterTypeDate.Text = Properties.Resources.FilterTypeDateLabelReportNotExeText;
						this.lblFilterTypeTime.Text = Properties.Resources.FilterTypeTimeLabelReportNotExeText;
						this.lblWeekdayCondition.Text = Properties.Resources.WeekdayConditionLabelReportNotExeText;
						this.lblWeek.Text = Properties.Resources.WeekLabelReportNotExeText;
					}
				}

				// Runs the per-sender branches for each radio button and for chkWeek, so the
				// enabled state of every section matches the current selection as if each had just
				// changed.
				this.RedrawControls(rdoFilterTypeDevice);
				this.RedrawControls(rdoFilterTypeDate);
				this.RedrawControls(rdoFilterTypeTime);
				this.RedrawControls(rdoFilterTypeWeek);
				this.RedrawControls(chkWeek);
			}

			// Each radio button enables or disables only its own section, based on its current
			// Checked state.
			if (sender == this.rdoFilterTypeDevice)
			{
				if (this.rdoFilterTypeDevice.Checked)
				{
					this.grdDeviceData.Enabled = true;

				} else
				{
					this.grdDeviceData.Enabled = false;
				}
			}

			if (sender == this.rdoFilterTypeDate)
			{
				if (this.rdoFilterTypeDate.Checked)
				{
					this.grdDateSpecify.Enabled = true;

				} else
				{
					this.grdDateSpecify.Enabled = false;
				}
			}

			if (sender == this.rdoFilterTypeTime)
			{
				if (this.rdoFilterTypeTime.Checked)
				{
					this.grdTimeSpecify.Enabled = true;

				} else
				{
					this.grdTimeSpecify.Enabled = false;
				}
			}

			// The week radio switches the weekday boxes and chkWeek together, then re-evaluates
			// chkWeek so the week-number boxes follow chkWeek's checked state.
			if (sender == this.rdoFilterTypeWeek)
			{
				if (this.rdoFilterTypeWeek.Checked)
				{
					this.chkMonday.Enabled = true;
					this.chkTuesday.Enabled = true;
					this.chkWednesday.Enabled = true;
					this.chkThursday.Enabled = true;
					this.chkFriday.Enabled = true;
					this.chkSaturday.Enabled = true;
					this.chkSunday.Enabled = true;
					this.chkWeek.Enabled = true;
				} else
				{
					this.chkMonday.Enabled = false;
					this.chkTuesday.Enabled = false;
					this.chkWednesday.Enabled = false;
					this.chkThursday.Enabled = false;
					this.chkFriday.Enabled = false;
					this.chkSaturday.Enabled = false;
					this.chkSunday.Enabled = false;
					this.chkWeek.Enabled = false;
				}
				this.RedrawControls(this.chkWeek);
			}

			// The week-number boxes are enabled only while chkWeek is checked.
			if (sender == this.chkWeek)
			{
				if (this.chkWeek.Checked)
				{
					this.chkWeek1.Enabled = true;
					this.chkWeek2.Enabled = true;
					this.chkWeek3.Enabled = true;
					this.chkWeek4.Enabled = true;
					this.chkWeek5.Enabled = true;
				} else
				{
					this.chkWeek1.Enabled = false;
					this.chkWeek2.Enabled = false;
					this.chkWeek3.Enabled = false;
					this.chkWeek4.Enabled = false;
					this.chkWeek5.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Builds one map shared by columns 0 and 4: an empty item, an add item, then every
		/// non-null device data entry except System, OperationLog and ErrorLog, keyed by its array
		/// index. For example, entries at 0 (System), 1 and 3 with slot 2 null give the keys
		/// MinValue, MinValue+1, 1 and 3.
		/// </summary>
		private void RedrawComboList()
		{
			DataManager dm = DataManager.GetInstance();

			// The same array is used by RedrawTargetValue, whose lookups use the map keys directly
			// as array positions.
			DeviceData[] aDd = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);
			FilterDetailData fdd = this.GetFilterDetailData();

			SortedList<int, string> device_data_index_DataMap = new SortedList<int, string>();
			device_data_index_DataMap.Add(COMBO_ITEM_NONE, "");
			device_data_index_DataMap.Add(COMBO_ITEM_ADD, Properties.Resources.ComboBoxItemAddText);
			for (int i = 0; i < aDd.Length; i++)
			{
				// Null slots are skipped but the index is not renumbered, so keys keep matching
				// the array positions and gaps stay gaps.
				if (aDd[i] != null)
				{
					if (aDd[i].DeviceDataType != DeviceDataType.System && aDd[i].DeviceDataType != DeviceDataType.OperationLog && aDd[i].DeviceDataType != DeviceDataType.ErrorLog)
					{
						device_data_index_DataMap.Add(i, DataManager.GetDeviceDataTitle(this._settingType, this._settingIndex, i));
					}
				}
			}

			// Source and target columns share one map, so a device offered as a source is also
			// offered as a comparison target.
			this.grdDeviceData.Cols[0].DataType = typeof(int);
			this.grdDeviceData.Cols[0].DataMap = device_data_index_DataMap;

			this.grdDeviceData.Cols[4].DataType = typeof(int);
			this.grdDeviceData.Cols[4].DataMap = device_data_index_DataMap;
		}

		/// <summary>
		/// Chooses the visible target columns. A DeviceData target shows columns 4 and 5. Otherwise
		/// a bit-type source device in column 0 shows column 6, and anything else, including no
		/// source chosen, shows column 7. CheckRequired relies on this visibility.
		/// </summary>
		private void RedrawTargetValue()
		{
			if (this.grdDeviceData[DEVICE_GRID_ROW, 3] != null && (CompareTargetType) this.grdDeviceData[DEVICE_GRID_ROW, 3] == CompareTargetType.DeviceData)
			{
				this.grdDeviceData.Cols[4].Visible = true;
				this.grdDeviceData.Cols[5].Visible = true;
				this.grdDeviceData.Cols[6].Visible = false;
				this.grdDeviceData.Cols[7].Visible = false;
			} else
			{
				bool isBitDeviceData = false;

				if (this.grdDeviceData[DEVICE_GRID_ROW, 0] != null)
				{
					if ((int) this.grdDeviceData[DEVICE_GRID_ROW, 0] != DEVICE_DATA_INDEX_NONE && (int) this.grdDeviceData[DEVICE_GRID_ROW, 0] != DEVICE_DATA_INDEX_ADD)
					{
						// Reached only for a real index, because null and both sentinel values are
						// excluded above.
						int ddi = (int) this.grdDeviceData[DEVICE_GRID_ROW, 0];

						DataManager dm = DataManager.GetInstance();

						DeviceData[] aDd = DataManager.GetDeviceDataArray(this._settingType, this._settingIndex);

						DeviceData dd = aDd[ddi];
						// The device type is taken from the device's start address string, and
						// only Bit selects the bit-value column.
						if (DataManager.GetDeviceType(dd.StrDeviceStart) == DeviceType.Bit)
						{
							isBitDeviceData = true;
						}
					}
				}

				if (isBitDeviceData)
				{
					this.grdDeviceData.Cols[4].Visible = false;
					this.grdDeviceData.Cols[5].Visible = false;
					this.grdDeviceData.Cols[6].Visible = true;
					this.grdDeviceData.Cols[7].Visible = false;
				} else
				{
					this.grdDeviceData.Cols[4].Visible = false;
					this.grdDeviceData.Cols[5].Visible = false;
					this.grdDeviceData.Cols[6].Visible = false;
					this.grdDeviceData.Cols[7].Visible = true;
				}
			}
		}

		/// <summary>
		/// Only the source device (column 0) and the target type (column 3) change which target
		/// columns are shown.
		/// </summary>
		private void grdDeviceData_CellChanged(object sender, RowColEventArgs e)
		{
			if (e.Col == 0 || e.Col == 3)
			{
				this.RedrawTargetValue();
			}
		}

		/// <summary>
		/// Column 1 opens DeviceDataForm for the source device and column 5 for the target device.
		/// An add selection first gets a free index from DataManager.CheckAddDeviceDataCount. After
		/// OK, the combo list is rebuilt and the cell set to that index.
		/// </summary>
		private void grdDeviceData_CellButtonClick(object sender, RowColEventArgs e)
		{
			if (e.Col == 1)
			{
				// Nothing is opened while no device is selected.
				if ((int)this.grdDeviceData[DEVICE_GRID_ROW, 0] == DEVICE_DATA_INDEX_NONE)
					{ return; }

				using (DeviceDataForm dwd = new DeviceDataForm())
				{
					int ddi = (int) this.grdDeviceData[DEVICE_GRID_ROW, 0];

					if ((int) this.grdDeviceData[DEVICE_GRID_ROW, 0] == DEVICE_DATA_INDEX_ADD)
					{
						// For settings other than Report, continuous device data forbids adding a
						// new entry from here; the user gets a ConditionDeviceError instead.
						if (this._settingType != SettingType.Report && DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex))
						{
							CtrlError cr = new Data.Error.ConditionDeviceError(CLASS_CODE, 0, this._settingType);
							cr.ShowMessageBox();
							return;
						}

						// On success, ddi is replaced by the index the new entry will use; on
						// error, the dialog is not opened.
						AppCheckResult acr = DataManager.CheckAddDeviceDataCount(this._settingType, this._settingIndex, out ddi);
						if (acr.IsError)
						{
							acr.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}

					dwd.SettingType = this._settingType;
					dwd.SettingIndex = this._settingIndex;
					dwd.DeviceDataIndex = ddi;

					// Tells DeviceDataForm that it is editing a device used by this filter, with
					// no complex type and no event condition (-1).
					DeviceConditionInfo dci = new DeviceConditionInfo();
					dci.DeviceConditionType = DeviceConditionType.Filter;
					dci.ComplexType = ComplexType.None;
					dci.IEventConditionIndex = -1;
					dci.IConditionIndex = this._filterIndex;

					dwd.DeviceConditionInfo = dci;

					if (dwd.ShowDialog() == DialogResult.OK)
					{
						this.isChanged = true;

						// The map is rebuilt before the cell is set, so a newly created index
						// already has its title when it is written.
						this.RedrawComboList();
						this.grdDeviceData[DEVICE_GRID_ROW, 0] = ddi;
						// Refreshed because the source device may have changed between bit and
						// non-bit, which switches columns 6 and 7.
						this.RedrawTargetValue();
					}
				}
			} else if (e.Col == 5)
			{
				// The target button acts only when the target type is DeviceData, the case in
				// which RedrawTargetValue shows it.
				if ((CompareTargetType) this.grdDeviceData[DEVICE_GRID_ROW, 3] != CompareTargetType.DeviceData)
					{ return; }

				if ((int)this.grdDeviceData[DEVICE_GRID_ROW, 4] == DEVICE_DATA_INDEX_NONE)
					{ return; }

				using (DeviceDataForm dwd = new DeviceDataForm())
				{
					int ddi = (int) this.grdDeviceData[DEVICE_GRID_ROW, 4];

					if ((int) this.grdDeviceData[DEVICE_GRID_ROW, 4] == DEVICE_DATA_INDEX_ADD)
					{
						if (this._settingType != SettingType.Report && DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex))
						{
							CtrlError cr = new Data.Error.ConditionDeviceError(CLASS_CODE, 0, this._settingType);
							cr.ShowMessageBox();
							return;
						}

						AppCheckResult acr = DataManager.CheckAddDeviceDataCount(this._settingType, this._settingIndex, out ddi);
						if (acr.IsError)
						{
							acr.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}

					dwd.SettingType = this._settingType;
					dwd.SettingIndex = this._settingIndex;
					dwd.DeviceDataIndex = ddi;

					DeviceConditionInfo dci = new DeviceConditionInfo();
					dci.DeviceConditionType = DeviceConditionType.Filter;
					dci.ComplexType = ComplexType.None;
					dci.IEventConditionIndex = -1;
					dci.IConditionIndex = this._filterIndex;

					dwd.DeviceConditionInfo = dci;

					if (dwd.ShowDialog() == DialogResult.OK)
					{
						this.isChanged = true;

						this.RedrawComboList();
						// No column refresh follows, because the target device does not affect
						// which target columns are visible.
						this.grdDeviceData[DEVICE_GRID_ROW, 4] = ddi;
					}
				}
			}
		}

		//
		// Acquisition of filter data
		//
		private FilterDetailData GetFilterDetailData()
		{
			// Returns the object stored in the slot itself, not a copy. When the slot is empty, it
			// creates a default entry, using Date for a continuous-data report, and stores it so
			// later calls return the same object.
			DataManager dm = DataManager.GetInstance();

			FilterDetailData fdd = null;

			switch (this._settingType)
			{
				case SettingType.Logging:
					fdd = dm.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingFilterData.FilterDetailDataArray[this._filterIndex];
					break;

				case SettingType.Event:
					fdd = dm.SettingData.EventSettingDataArray[this._settingIndex].EventFilterData.FilterDetailDataArray[this._filterIndex];
					break;

				case SettingType.Report:
					fdd = dm.SettingData.ReportSettingDataArray[this._settingIndex].ReportFilterData.FilterDetailDataArray[this._filterIndex];
					break;
			}

			if (fdd == null)
			{
				fdd = new FilterDetailData();

				if (this._settingType == SettingType.Report)
				{
					if (DataManager.GetDeviceDataContinuous(this._settingType, this._settingIndex))
					{
						fdd.FilterType = FilterType.Date;	//	Do not use the Device Data setting filter type
					}
				}

				this.SetFilterDetailData(fdd);
			}

			return fdd;
		}

		//
		// Set filter data
		//
		private void SetFilterDetailData(FilterDetailData filterDetailData)
		{
			// Writes the given entry into the slot chosen by the three indexes; an unlisted
			// setting type writes nothing.
			DataManager dm = DataManager.GetInstance();

			switch (this._settingType)
			{
				case SettingType.Logging:
					dm.SettingData.LoggingSettingDataArray[this._settingIndex].LoggingFilterData.FilterDetailDataArray[this._filterIndex] = filterDetailData;
					break;

				case SettingType.Event:
					dm.SettingData.EventSettingDataArray[this._settingIndex].EventFilterData.FilterDetailDataArray[this._filterIndex] = filterDetailData;
					break;

				case SettingType.Report:
					dm.SettingData.ReportSettingDataArray[this._settingIndex].ReportFilterData.FilterDetailDataArray[this._filterIndex] = filterDetailData;
					break;

				default:
					return;
			}
		}

		//
		// Indicate the setting item type (set)
		//
		public SettingType SettingType
		{
			set
			{
				// Write-only, and needed before Load, which selects the setting arrays by this
				// value.
				this._settingType = value;
			}
		}

		//
		// Indexes within the target array (set)
		//
		public int SettingIndex
		{
			set
			{
				// Index into the chosen setting array; Load needs it through GetFilterDetailData
				// and OptimizeDeviceData.
				this._settingIndex = value;
			}
		}

		//
		// Index in the filter array at _settingType (set)
		//
		public int FilterIndex
		{
			set
			{
				// Index of the slot in that setting's FilterDetailDataArray that this form reads
				// and replaces.
				this._filterIndex = value;
			}
		}


		/// <summary>
		/// While the grid is enabled, choosing Any as the month in either row sets both rows to
		/// Any. For example, an end month of Any also turns the start month into Any; days are left
		/// alone.
		/// </summary>
		private void grdDateSpecify_CellChanged(object sender, RowColEventArgs e)
		{
			int r = e.Row;
			int c = e.Col;

			if(c == 1) {
				MonthType month = (MonthType)this.grdDateSpecify.GetValue(r, c);
				if(this.grdDateSpecify.Enabled && month == MonthType.Any) {
					this.grdDateSpecify.SetValue(DATE_GRID_START_ROW, c, MonthType.Any);
					this.grdDateSpecify.SetValue(DATE_GRID_END_ROW, c, MonthType.Any);
				}
			}
		}

		/// <summary>
		/// Hour and minute follow the same rule as the date grid's month. Any in either row sets
		/// that column to Any in both rows; seconds are not mirrored.
		/// </summary>
		private void grdTimeSpecify_CellChanged(object sender, RowColEventArgs e)
		{
			int r = e.Row;
			int c = e.Col;

			if (c == 1)
			{
				HourType hour = (HourType)this.grdTimeSpecify.GetValue(r, c);
				if (this.grdTimeSpecify.Enabled && hour == HourType.Any)
				{
					this.grdTimeSpecify.SetValue(TIME_GRID_START_ROW, c, HourType.Any);
					this.grdTimeSpecify.SetValue(TIME_GRID_END_ROW, c, HourType.Any);
				}
			}

			if (c == 2)
			{
				MinuteType minute = (MinuteType)this.grdTimeSpecify.GetValue(r, c);
				if (this.grdTimeSpecify.Enabled && minute == MinuteType.Any)
				{
					this.grdTimeSpecify.SetValue(TIME_GRID_START_ROW, c, MinuteType.Any);
					this.grdTimeSpecify.SetValue(TIME_GRID_END_ROW, c, MinuteType.Any);
				}
			}
		}

		/// <summary>
		/// Disposing the container releases every custom control created with it in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls, applies size, position and text from the form's resource file, and
		/// sets the grid row counts (3 for date and time, 2 for device). It wires every check box
		/// and radio button CheckedChanged and every grid ChangeEdit to DataChanged, plus the Load
		/// and FormClosing handlers. The grid ItemName values set here are replaced in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterForm));

			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.lblFilterTypeTime = new Label();
			this.lblFilterTypeDevice = new Label();
			this.lblFilterTypeDate = new Label();

			this.grpWeekdayCondition = new GroupBox();
			this.chkMonday = new CustomCheckBox(this.components);
			this.chkTuesday = new CustomCheckBox(this.components);
			this.chkWednesday = new CustomCheckBox(this.components);
			this.chkThursday = new CustomCheckBox(this.components);
			this.chkFriday = new CustomCheckBox(this.components);
			this.chkSaturday = new CustomCheckBox(this.components);
			this.chkSunday = new CustomCheckBox(this.components);
			this.grpWeekCondition = new GroupBox();
			this.chkWeek1 = new CustomCheckBox(this.components);
			this.chkWeek5 = new CustomCheckBox(this.components);
			this.chkWeek2 = new CustomCheckBox(this.components);
			this.chkWeek3 = new CustomCheckBox(this.components);
			this.chkWeek4 = new CustomCheckBox(this.components);
			this.lblWeek = new Label();
			this.grdDateSpecify = new CustomFlexGrid(this.components);
			this.chkWeek = new CustomCheckBox(this.components);
			this.grdDeviceData = new CustomFlexGrid(this.components);
			this.grdTimeSpecify = new CustomFlexGrid(this.components);
			this.rdoFilterTypeDate = new CustomRadioButton(this.components);
			this.rdoFilterTypeWeek = new CustomRadioButton(this.components);
			this.rdoFilterTypeTime = new CustomRadioButton(this.components);
			this.rdoFilterTypeDevice = new CustomRadioButton(this.components);
			this.lblWeekdayCondition = new Label();

			this.grpWeekdayCondition.SuspendLayout();
			this.grpWeekCondition.SuspendLayout();

			((ISupportInitialize) (this.grdDateSpecify)).BeginInit();
			((ISupportInitialize) (this.grdDeviceData)).BeginInit();
			((ISupportInitialize) (this.grdTimeSpecify)).BeginInit();

			this.SuspendLayout();

			this.btnOk.DialogResult = DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			this.btnOk.UseVisualStyleBackColor = true;

			this.btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.lblFilterTypeTime, "lblFilterTypeTime");
			this.lblFilterTypeTime.ForeColor = Color.CadetBlue;
			this.lblFilterTypeTime.Name = "lblFilterTypeTime";

			resources.ApplyResources(this.lblFilterTypeDevice, "lblFilterTypeDevice");
			this.lblFilterTypeDevice.ForeColor = Color.CadetBlue;
			this.lblFilterTypeDevice.Name = "lblFilterTypeDevice";

			resources.ApplyResources(this.lblFilterTypeDate, "lblFilterTypeDate");
			this.lblFilterTypeDate.ForeColor = Color.CadetBlue;
			this.lblFilterTypeDate.Name = "lblFilterTypeDate";

			this.grpWeekdayCondition.Controls.Add(this.chkMonday);
			this.grpWeekdayCondition.Controls.Add(this.chkTuesday);
			this.grpWeekdayCondition.Controls.Add(this.chkWednesday);
			this.grpWeekdayCondition.Controls.Add(this.chkThursday);
			this.grpWeekdayCondition.Controls.Add(this.chkFriday);
			this.grpWeekdayCondition.Controls.Add(this.chkSaturday);
			this.grpWeekdayCondition.Controls.Add(this.chkSunday);
			resources.ApplyResources(this.grpWeekdayCondition, "grpWeekdayCondition");
			this.grpWeekdayCondition.Name = "grpWeekdayCondition";
			this.grpWeekdayCondition.TabStop = false;

			resources.ApplyResources(this.chkMonday, "chkMonday");
			this.chkMonday.BoolValue = false;
			this.chkMonday.Name = "chkMonday";
			this.chkMonday.UseVisualStyleBackColor = true;
			this.chkMonday.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkTuesday, "chkTuesday");
			this.chkTuesday.BoolValue = false;
			this.chkTuesday.Name = "chkTuesday";
			this.chkTuesday.UseVisualStyleBackColor = true;
			this.chkTuesday.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkWednesday, "chkWednesday");
			this.chkWednesday.BoolValue = false;
			this.chkWednesday.Name = "chkWednesday";
			this.chkWednesday.UseVisualStyleBackColor = true;
			this.chkWednesday.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkThursday, "chkThursday");
			this.chkThursday.BoolValue = false;
			this.chkThursday.Name = "chkThursday";
			this.chkThursday.UseVisualStyleBackColor = true;
			this.chkThursday.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkFriday, "chkFriday");
			this.chkFriday.BoolValue = false;
			this.chkFriday.Name = "chkFriday";
			this.chkFriday.UseVisualStyleBackColor = true;
			this.chkFriday.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkSaturday, "chkSaturday");
			this.chkSaturday.BoolValue = false;
			this.chkSaturday.Name = "chkSaturday";
			this.chkSaturday.UseVisualStyleBackColor = true;
			this.chkSaturday.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkSunday, "chkSunday");
			this.chkSunday.BoolValue = false;
			this.chkSunday.Name = "chkSunday";
			this.chkSunday.UseVisualStyleBackColor = true;
			this.chkSunday.CheckedChanged += new EventHandler(this.DataChanged);

			this.grpWeekCondition.Controls.Add(this.chkWeek1);
			this.grpWeekCondition.Controls.Add(this.chkWeek5);
			this.grpWeekCondition.Controls.Add(this.chkWeek2);
			this.grpWeekCondition.Controls.Add(this.chkWeek3);
			this.grpWeekCondition.Controls.Add(this.chkWeek4);
			resources.ApplyResources(this.grpWeekCondition, "grpWeekCondition");
			this.grpWeekCondition.Name = "grpWeekCondition";
			this.grpWeekCondition.TabStop = false;

			resources.ApplyResources(this.chkWeek1, "chkWeek1");
			this.chkWeek1.BoolValue = false;
			this.chkWeek1.Name = "chkWeek1";
			this.chkWeek1.UseVisualStyleBackColor = true;
			this.chkWeek1.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkWeek5, "chkWeek5");
			this.chkWeek5.BoolValue = false;
			this.chkWeek5.Name = "chkWeek5";
			this.chkWeek5.UseVisualStyleBackColor = true;
			this.chkWeek5.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkWeek2, "chkWeek2");
			this.chkWeek2.BoolValue = false;
			this.chkWeek2.Name = "chkWeek2";
			this.chkWeek2.UseVisualStyleBackColor = true;
			this.chkWeek2.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkWeek3, "chkWeek3");
			this.chkWeek3.BoolValue = false;
			this.chkWeek3.Name = "chkWeek3";
			this.chkWeek3.UseVisualStyleBackColor = true;
			this.chkWeek3.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.chkWeek4, "chkWeek4");
			this.chkWeek4.BoolValue = false;
			this.chkWeek4.Name = "chkWeek4";
			this.chkWeek4.UseVisualStyleBackColor = true;
			this.chkWeek4.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.lblWeek, "lblWeek");
			this.lblWeek.ForeColor = Color.CadetBlue;
			this.lblWeek.Name = "lblWeek";

			this.grdDateSpecify.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdDateSpecify.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			this.grdDateSpecify.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdDateSpecify, "grdDateSpecify");
			this.grdDateSpecify.ExtendLastCol = true;
			this.grdDateSpecify.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.grdDateSpecify.Name = "grdDateSpecify";
			this.grdDateSpecify.Rows.Count = 3;
			this.grdDateSpecify.Rows.DefaultSize = 16;
			this.grdDateSpecify.ScrollBars = ScrollBars.None;
			this.grdDateSpecify.SelectedCols = ((List<int>) (resources.GetObject("grdDateSpecify.SelectedCols")));
			this.grdDateSpecify.SelectedRows = ((List<int>) (resources.GetObject("grdDateSpecify.SelectedRows")));
			this.grdDateSpecify.StyleInfo = resources.GetString("grdDateSpecify.StyleInfo");
			this.grdDateSpecify.ChangeEdit += new EventHandler(this.DataChanged);
			this.grdDateSpecify.CellChanged += new RowColEventHandler(this.grdDateSpecify_CellChanged);

			resources.ApplyResources(this.chkWeek, "chkWeek");
			this.chkWeek.BoolValue = false;
			this.chkWeek.Name = "chkWeek";
			this.chkWeek.UseVisualStyleBackColor = true;
			this.chkWeek.CheckedChanged += new EventHandler(this.DataChanged);

			this.grdDeviceData.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdDeviceData.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			this.grdDeviceData.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdDeviceData, "grdDeviceData");
			this.grdDeviceData.ExtendLastCol = true;
			this.grdDeviceData.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.grdDeviceData.Name = "grdDeviceData";
			this.grdDeviceData.Rows.Count = 2;
			this.grdDeviceData.Rows.DefaultSize = 16;
			this.grdDeviceData.ScrollBars = ScrollBars.None;
			this.grdDeviceData.SelectedCols = ((List<int>) (resources.GetObject("grdDeviceData.SelectedCols")));
			this.grdDeviceData.SelectedRows = ((List<int>) (resources.GetObject("grdDeviceData.SelectedRows")));
			this.grdDeviceData.ShowButtons = C1.Win.C1FlexGrid.ShowButtonsEnum.WhenFocused;
			this.grdDeviceData.StyleInfo = resources.GetString("grdDeviceData.StyleInfo");
			this.grdDeviceData.ChangeEdit += new EventHandler(this.DataChanged);
			this.grdDeviceData.CellButtonClick += new RowColEventHandler(this.grdDeviceData_CellButtonClick);
			this.grdDeviceData.CellChanged += new RowColEventHandler(this.grdDeviceData_CellChanged);

			this.grdTimeSpecify.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdTimeSpecify.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
			this.grdTimeSpecify.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			resources.ApplyResources(this.grdTimeSpecify, "grdTimeSpecify");
			this.grdTimeSpecify.ExtendLastCol = true;
			this.grdTimeSpecify.ItemName = Properties.Resources.LabelRelationDeviceDataUpdateTypeeNoneText;
			this.grdTimeSpecify.Name = "grdTimeSpecify";
			this.grdTimeSpecify.Rows.Count = 3;
			this.grdTimeSpecify.Rows.DefaultSize = 16;
			this.grdTimeSpecify.ScrollBars = ScrollBars.None;
			this.grdTimeSpecify.SelectedCols = ((List<int>) (resources.GetObject("grdTimeSpecify.SelectedCols")));
			this.grdTimeSpecify.SelectedRows = ((List<int>) (resources.GetObject("grdTimeSpecify.SelectedRows")));
			this.grdTimeSpecify.StyleInfo = resources.GetString("grdTimeSpecify.StyleInfo");
			this.grdTimeSpecify.ChangeEdit += new EventHandler(this.DataChanged);
			this.grdTimeSpecify.CellChanged += new RowColEventHandler(this.grdTimeSpecify_CellChanged);

			resources.ApplyResources(this.rdoFilterTypeDate, "rdoFilterTypeDate");
			this.rdoFilterTypeDate.BoolValue = false;
			this.rdoFilterTypeDate.Name = "rdoFilterTypeDate";
			this.rdoFilterTypeDate.TabStop = true;
			this.rdoFilterTypeDate.UseVisualStyleBackColor = true;
			this.rdoFilterTypeDate.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.rdoFilterTypeWeek, "rdoFilterTypeWeek");
			this.rdoFilterTypeWeek.BoolValue = false;
			this.rdoFilterTypeWeek.Name = "rdoFilterTypeWeek";
			this.rdoFilterTypeWeek.TabStop = true;
			this.rdoFilterTypeWeek.UseVisualStyleBackColor = true;
			this.rdoFilterTypeWeek.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.rdoFilterTypeTime, "rdoFilterTypeTime");
			this.rdoFilterTypeTime.BoolValue = false;
			this.rdoFilterTypeTime.Name = "rdoFilterTypeTime";
			this.rdoFilterTypeTime.TabStop = true;
			this.rdoFilterTypeTime.UseVisualStyleBackColor = true;
			this.rdoFilterTypeTime.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.rdoFilterTypeDevice, "rdoFilterTypeDevice");
			this.rdoFilterTypeDevice.BoolValue = false;
			this.rdoFilterTypeDevice.Name = "rdoFilterTypeDevice";
			this.rdoFilterTypeDevice.TabStop = true;
			this.rdoFilterTypeDevice.UseVisualStyleBackColor = true;
			this.rdoFilterTypeDevice.CheckedChanged += new EventHandler(this.DataChanged);

			resources.ApplyResources(this.lblWeekdayCondition, "lblWeekdayCondition");
			this.lblWeekdayCondition.ForeColor = Color.CadetBlue;
			this.lblWeekdayCondition.Name = "lblWeekdayCondition";

			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.lblWeekdayCondition);
			this.Controls.Add(this.lblFilterTypeTime);
			this.Controls.Add(this.lblFilterTypeDevice);
			this.Controls.Add(this.grdDateSpecify);
			this.Controls.Add(this.lblFilterTypeDate);
			this.Controls.Add(this.grpWeekdayCondition);
			this.Controls.Add(this.chkWeek);
			this.Controls.Add(this.lblWeek);
			this.Controls.Add(this.grpWeekCondition);
			this.Controls.Add(this.grdDeviceData);
			this.Controls.Add(this.grdTimeSpecify);
			this.Controls.Add(this.rdoFilterTypeDate);
			this.Controls.Add(this.rdoFilterTypeWeek);
			this.Controls.Add(this.rdoFilterTypeTime);
			this.Controls.Add(this.rdoFilterTypeDevice);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.FilterForm_Load);
			this.FormClosing += new FormClosingEventHandler(this.FilterForm_FormClosing);

			this.grpWeekdayCondition.ResumeLayout(false);
			this.grpWeekdayCondition.PerformLayout();
			this.grpWeekCondition.ResumeLayout(false);
			this.grpWeekCondition.PerformLayout();

			((ISupportInitialize) (this.grdDateSpecify)).EndInit();
			((ISupportInitialize) (this.grdDeviceData)).EndInit();
			((ISupportInitialize) (this.grdTimeSpecify)).EndInit();

			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
