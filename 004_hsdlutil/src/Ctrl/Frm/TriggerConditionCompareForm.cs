using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Component;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using C1.Win.C1FlexGrid;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm {

	/// <summary>
	/// 比較条件画面
	/// </summary>
	public partial class TriggerConditionCompareForm : DialogForm {

		/// <summary>
		/// 画面のクラスコード
		/// </summary>
		private const ushort CLASS_CODE = 777;
		/// <summary>
		/// Row 0 is the header row, where the merged ranges are defined, so the data sits in row 1.
		/// </summary>
		private const int DEVICE_GRID_ROW = 1;
		private const int VALUECHANGED_GRID_ROW = 1;
		private const int TIME_GRID_ROW = 1;
		private const int EVENT_GRID_ROW = 1;
		private const int TRIGGER_GRID_ROW = 1;

		/// <summary>
		/// 変更フラグ
		/// </summary>
		private bool isChanged = false;

		/// <summary>
		/// 設定タイプ
		/// </summary>
		private SettingType _settingType;
		/// <summary>
		/// 設定インデックス
		/// </summary>
		private int _settingIndex = -1;
		/// <summary>
		/// 条件データインデックス
		/// </summary>
		private int _conditionIndex = -1;
		/// <summary>
		/// 条件保存時か
		/// </summary>
		private bool _isSaveCondition = false;

		/// <summary>
		/// 比較方式変更時に使用し以前の比較方式を保持するために使用
		/// 起動時も使用するため、RadioButtonの状態ではなく本変数にて判定する
		/// </summary>
		CustomRadioButton rdoTriggerConditionTypeBk = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public TriggerConditionCompareForm() {
			InitializeComponent();
			this.grdDeviceData.ItemName = Resources.TriggerConditionCompareFormGrdDeviceDataItemName;
			this.grdValueChanged.ItemName = Resources.TriggerConditionCompareFormGrdValueChangedItemName;
			this.grdTimeSpecify.ItemName = Resources.TriggerConditionCompareFormGrdTimeSpecifyItemName;
			this.txtConstantInterval.ItemName = Resources.TriggerConditionCompareFormTxtConstantIntervalItemName;
			this.cmbLogging.ItemName = Resources.TriggerConditionCompareFormCmbLoggingItemName;
			this.cmbIntervalTime.ItemName = Resources.TriggerConditionCompareFormCmbIntervalTimeItemName;
			this.cmbIntervalTimeUnit.ItemName = Resources.TriggerConditionCompareFormCmbIntervalTimeUnitItemName;

			// Merging header cells 0-1 and 4-5 gives each device column and its button column one
			// shared header.
			grdDeviceData.MergedRanges.Add(grdDeviceData.GetCellRange(0, 0, 0, 1));
			grdDeviceData.MergedRanges.Add(grdDeviceData.GetCellRange(0, 4, 0, 5));
			grdValueChanged.MergedRanges.Add(grdDeviceData.GetCellRange(0, 0, 0, 1));

			// 比較方式
			SortedList<sbyte, string> compareConditionTypeDataMap = new SortedList<sbyte, string>();
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.None, Resources.CompareConditionTypeNoneText);
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.Equal, Resources.CompareConditionTypeEqualText);
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.NotEqual, Resources.CompareConditionTypeNotEqualText);
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.GreaterThanOrEqual, Resources.CompareConditionTypeGreaterThanOrEqualText);
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.GreaterThan, Resources.CompareConditionTypeGreaterThanText);
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.LessThanOrEqual, Resources.CompareConditionTypeLessThanOrEqualText);
			compareConditionTypeDataMap.Add((sbyte)CompareConditionType.LessThan, Resources.CompareConditionTypeLessThanText);
			// DataType SByte makes the cells hold sbyte values, which later unbox directly to the
			// sbyte-based enums.
			grdDeviceData.Cols[2].DataType = typeof(SByte);
			grdDeviceData.Cols[2].DataMap = compareConditionTypeDataMap;

			// 比較対象
			SortedList<sbyte, string> compareTargetTypeDataMap = new SortedList<sbyte, string>();
			compareTargetTypeDataMap.Add((sbyte)CompareTargetType.None, Resources.CompareTargetTypeNoneText);
			compareTargetTypeDataMap.Add((sbyte)CompareTargetType.DeviceData, Resources.CompareTargetTypeDeviceDataText);
			compareTargetTypeDataMap.Add((sbyte)CompareTargetType.Constant, Resources.CompareTargetTypeConstantText);
			grdDeviceData.Cols[3].DataType = typeof(SByte);
			grdDeviceData.Cols[3].DataMap = compareTargetTypeDataMap;

			// ビット値
			SortedList<sbyte, string> bitValueTypeDataMap = new SortedList<sbyte, string>();
			bitValueTypeDataMap.Add((sbyte)BitValueType.None, Resources.BitValueTypeNoneText);
			bitValueTypeDataMap.Add((sbyte)BitValueType.On, Resources.BitValueTypeOnText);
			bitValueTypeDataMap.Add((sbyte)BitValueType.Off, Resources.BitValueTypeOffText);
			grdDeviceData.Cols[6].DataType = typeof(SByte);
			grdDeviceData.Cols[6].DataMap = bitValueTypeDataMap;

			// 文字列
			CustomTextBox strValueEditor = new CustomCharTextBox();
			// The string compare value is limited to 16 characters in the editor.
			strValueEditor.MaxLength = 16;
			grdDeviceData.Cols[7].Editor = strValueEditor;

			SortedList<int, string> intervalItems = new SortedList<int, string>();
			intervalItems.Add((int)TimeValueType.None, Resources.TimeValueTypeNoneText);
			intervalItems.Add((int)TimeValueType.Value01, Resources.TimeValueTypeValue01Text);
			intervalItems.Add((int)TimeValueType.Value02, Resources.TimeValueTypeValue02Text);
			intervalItems.Add((int)TimeValueType.Value03, Resources.TimeValueTypeValue03Text);
			intervalItems.Add((int)TimeValueType.Value04, Resources.TimeValueTypeValue04Text);
			intervalItems.Add((int)TimeValueType.Value05, Resources.TimeValueTypeValue05Text);
			intervalItems.Add((int)TimeValueType.Value06, Resources.TimeValueTypeValue06Text);
			intervalItems.Add((int)TimeValueType.Value08, Resources.TimeValueTypeValue08Text);
			intervalItems.Add((int)TimeValueType.Value10, Resources.TimeValueTypeValue10Text);
			intervalItems.Add((int)TimeValueType.Value12, Resources.TimeValueTypeValue12Text);
			intervalItems.Add((int)TimeValueType.Value15, Resources.TimeValueTypeValue15Text);
			intervalItems.Add((int)TimeValueType.Value20, Resources.TimeValueTypeValue20Text);
			intervalItems.Add((int)TimeValueType.Value24, Resources.TimeValueTypeValue24Text);
			intervalItems.Add((int)TimeValueType.Value30, Resources.TimeValueTypeValue30Text);
			intervalItems.Add((int)TimeValueType.Value60, Resources.TimeValueTypeValue60Text);
			cmbIntervalTime.DataMap = intervalItems;
			// Starting at None means an untouched Interval section fails CheckRequired until a
			// time is picked.
			cmbIntervalTime.IntValue = (int)TimeValueType.None;

			SortedList<int, string> unitItems = new SortedList<int, string>();
			unitItems.Add((int)TimeUnitType.None, Resources.TimeUnitTypeNoneText);
			unitItems.Add((int)TimeUnitType.Hour, Resources.TimeUnitTypeHourText);
			unitItems.Add((int)TimeUnitType.Minute, Resources.TimeUnitTypeMinuteText);
			unitItems.Add((int)TimeUnitType.Second, Resources.TimeUnitTypeSecondText);
			cmbIntervalTimeUnit.DataMap = unitItems;
			cmbIntervalTimeUnit.IntValue = (int)TimeUnitType.None;

			// 月指定
			SortedList<sbyte, string> monthSpecifyMap = new SortedList<sbyte, string>();
			// Each time map starts with None so an unset cell still shows an entry, and
			// CheckRequired rejects None whenever the time grid is enabled.
			monthSpecifyMap.Add((sbyte)MonthType.None, Resources.MonthTypeNoneText);
			monthSpecifyMap.Add((sbyte)MonthType.January, Resources.MonthTypeJanuaryText);
			monthSpecifyMap.Add((sbyte)MonthType.February, Resources.MonthTypeFebruaryText);
			monthSpecifyMap.Add((sbyte)MonthType.March, Resources.MonthTypeMarchText);
			monthSpecifyMap.Add((sbyte)MonthType.April, Resources.MonthTypeAprilText);
			monthSpecifyMap.Add((sbyte)MonthType.May, Resources.MonthTypeMayText);
			monthSpecifyMap.Add((sbyte)MonthType.June, Resources.MonthTypeJuneText);
			monthSpecifyMap.Add((sbyte)MonthType.July, Resources.MonthTypeJulyText);
			monthSpecifyMap.Add((sbyte)MonthType.August, Resources.MonthTypeAugustText);
			monthSpecifyMap.Add((sbyte)MonthType.September, Resources.MonthTypeSeptemberText);
			monthSpecifyMap.Add((sbyte)MonthType.October, Resources.MonthTypeOctoberText);
			monthSpecifyMap.Add((sbyte)MonthType.November, Resources.MonthTypeNovemberText);
			monthSpecifyMap.Add((sbyte)MonthType.December, Resources.MonthTypeDecemberText);
			monthSpecifyMap.Add((sbyte)MonthType.Any, Resources.MonthTypeAnyText);
			grdTimeSpecify.Cols[0].DataType = typeof(SByte);
			grdTimeSpecify.Cols[0].DataMap = monthSpecifyMap;

			// 日指定
			SortedList<sbyte, string> daySpecifyMap = new SortedList<sbyte, string>();
			daySpecifyMap.Add((sbyte)DayType.None, Resources.DayTypeNoneText);
			daySpecifyMap.Add((sbyte)DayType.Day01, Resources.DayTypeDay01Text);
			daySpecifyMap.Add((sbyte)DayType.Day02, Resources.DayTypeDay02Text);
			daySpecifyMap.Add((sbyte)DayType.Day03, Resources.DayTypeDay03Text);
			daySpecifyMap.Add((sbyte)DayType.Day04, Resources.DayTypeDay04Text);
			daySpecifyMap.Add((sbyte)DayType.Day05, Resources.DayTypeDay05Text);
			daySpecifyMap.Add((sbyte)DayType.Day06, Resources.DayTypeDay06Text);
			daySpecifyMap.Add((sbyte)DayType.Day07, Resources.DayTypeDay07Text);
			daySpecifyMap.Add((sbyte)DayType.Day08, Resources.DayTypeDay08Text);
			daySpecifyMap.Add((sbyte)DayType.Day09, Resources.DayTypeDay09Text);
			daySpecifyMap.Add((sbyte)DayType.Day10, Resources.DayTypeDay10Text);
			daySpecifyMap.Add((sbyte)DayType.Day11, Resources.DayTypeDay11Text);
			daySpecifyMap.Add((sbyte)DayType.Day12, Resources.DayTypeDay12Text);
			daySpecifyMap.Add((sbyte)DayType.Day13, Resources.DayTypeDay13Text);
			daySpecifyMap.Add((sbyte)DayType.Day14, Resources.DayTypeDay14Text);
			daySpecifyMap.Add((sbyte)DayType.Day15, Resources.DayTypeDay15Text);
			daySpecifyMap.Add((sbyte)DayType.Day16, Resources.DayTypeDay16Text);
			daySpecifyMap.Add((sbyte)DayType.Day17, Resources.DayTypeDay17Text);
			daySpecifyMap.Add((sbyte)DayType.Day18, Resources.DayTypeDay18Text);
			daySpecifyMap.Add((sbyte)DayType.Day19, Resources.DayTypeDay19Text);
			daySpecifyMap.Add((sbyte)DayType.Day20, Resources.DayTypeDay20Text);
			daySpecifyMap.Add((sbyte)DayType.Day21, Resources.DayTypeDay21Text);
			daySpecifyMap.Add((sbyte)DayType.Day22, Resources.DayTypeDay22Text);
			daySpecifyMap.Add((sbyte)DayType.Day23, Resources.DayTypeDay23Text);
			daySpecifyMap.Add((sbyte)DayType.Day24, Resources.DayTypeDay24Text);
			daySpecifyMap.Add((sbyte)DayType.Day25, Resources.DayTypeDay25Text);
			daySpecifyMap.Add((sbyte)DayType.Day26, Resources.DayTypeDay26Text);
			daySpecifyMap.Add((sbyte)DayType.Day27, Resources.DayTypeDay27Text);
			daySpecifyMap.Add((sbyte)DayType.Day28, Resources.DayTypeDay28Text);
			daySpecifyMap.Add((sbyte)DayType.Day29, Resources.DayTypeDay29Text);
			daySpecifyMap.Add((sbyte)DayType.Day30, Resources.DayTypeDay30Text);
			daySpecifyMap.Add((sbyte)DayType.Day31, Resources.DayTypeDay31Text);
			daySpecifyMap.Add((sbyte)DayType.Last, Resources.DayTypeLastText);
			daySpecifyMap.Add((sbyte)DayType.Any, Resources.DayTypeAnyText);
			grdTimeSpecify.Cols[1].DataType = typeof(SByte);
			grdTimeSpecify.Cols[1].DataMap = daySpecifyMap;

			// 時指定
			SortedList<sbyte, string> hourSpecifyMap = new SortedList<sbyte, string>();
			hourSpecifyMap.Add((sbyte)HourType.None, Resources.HourTypeNoneText);
			hourSpecifyMap.Add((sbyte)HourType.Hour00, Resources.HourTypeHour00Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour01, Resources.HourTypeHour01Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour02, Resources.HourTypeHour02Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour03, Resources.HourTypeHour03Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour04, Resources.HourTypeHour04Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour05, Resources.HourTypeHour05Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour06, Resources.HourTypeHour06Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour07, Resources.HourTypeHour07Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour08, Resources.HourTypeHour08Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour09, Resources.HourTypeHour09Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour10, Resources.HourTypeHour10Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour11, Resources.HourTypeHour11Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour12, Resources.HourTypeHour12Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour13, Resources.HourTypeHour13Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour14, Resources.HourTypeHour14Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour15, Resources.HourTypeHour15Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour16, Resources.HourTypeHour16Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour17, Resources.HourTypeHour17Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour18, Resources.HourTypeHour18Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour19, Resources.HourTypeHour19Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour20, Resources.HourTypeHour20Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour21, Resources.HourTypeHour21Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour22, Resources.HourTypeHour22Text);
			hourSpecifyMap.Add((sbyte)HourType.Hour23, Resources.HourTypeHour23Text);
			hourSpecifyMap.Add((sbyte)HourType.Any, Resources.HourTypeAnyText);
			grdTimeSpecify.Cols[2].DataType = typeof(SByte);
			grdTimeSpecify.Cols[2].DataMap = hourSpecifyMap;

			// 分指定
			SortedList<sbyte, string> minuteSpecifyMap = new SortedList<sbyte, string>();
			minuteSpecifyMap.Add((sbyte)MinuteType.None, Resources.MinuteTypeNoneText);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute00, Resources.MinuteTypeMinute00Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute01, Resources.MinuteTypeMinute01Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute02, Resources.MinuteTypeMinute02Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute03, Resources.MinuteTypeMinute03Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute04, Resources.MinuteTypeMinute04Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute05, Resources.MinuteTypeMinute05Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute06, Resources.MinuteTypeMinute06Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute07, Resources.MinuteTypeMinute07Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute08, Resources.MinuteTypeMinute08Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute09, Resources.MinuteTypeMinute09Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute10, Resources.MinuteTypeMinute10Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute11, Resources.MinuteTypeMinute11Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute12, Resources.MinuteTypeMinute12Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute13, Resources.MinuteTypeMinute13Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute14, Resources.MinuteTypeMinute14Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute15, Resources.MinuteTypeMinute15Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute16, Resources.MinuteTypeMinute16Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute17, Resources.MinuteTypeMinute17Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute18, Resources.MinuteTypeMinute18Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute19, Resources.MinuteTypeMinute19Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute20, Resources.MinuteTypeMinute20Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute21, Resources.MinuteTypeMinute21Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute22, Resources.MinuteTypeMinute22Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute23, Resources.MinuteTypeMinute23Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute24, Resources.MinuteTypeMinute24Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute25, Resources.MinuteTypeMinute25Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute26, Resources.MinuteTypeMinute26Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute27, Resources.MinuteTypeMinute27Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute28, Resources.MinuteTypeMinute28Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute29, Resources.MinuteTypeMinute29Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute30, Resources.MinuteTypeMinute30Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute31, Resources.MinuteTypeMinute31Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute32, Resources.MinuteTypeMinute32Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute33, Resources.MinuteTypeMinute33Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute34, Resources.MinuteTypeMinute34Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute35, Resources.MinuteTypeMinute35Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute36, Resources.MinuteTypeMinute36Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute37, Resources.MinuteTypeMinute37Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute38, Resources.MinuteTypeMinute38Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute39, Resources.MinuteTypeMinute39Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute40, Resources.MinuteTypeMinute40Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute41, Resources.MinuteTypeMinute41Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute42, Resources.MinuteTypeMinute42Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute43, Resources.MinuteTypeMinute43Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute44, Resources.MinuteTypeMinute44Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute45, Resources.MinuteTypeMinute45Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute46, Resources.MinuteTypeMinute46Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute47, Resources.MinuteTypeMinute47Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute48, Resources.MinuteTypeMinute48Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute49, Resources.MinuteTypeMinute49Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute50, Resources.MinuteTypeMinute50Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute51, Resources.MinuteTypeMinute51Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute52, Resources.MinuteTypeMinute52Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute53, Resources.MinuteTypeMinute53Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute54, Resources.MinuteTypeMinute54Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute55, Resources.MinuteTypeMinute55Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute56, Resources.MinuteTypeMinute56Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute57, Resources.MinuteTypeMinute57Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute58, Resources.MinuteTypeMinute58Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Minute59, Resources.MinuteTypeMinute59Text);
			minuteSpecifyMap.Add((sbyte)MinuteType.Any, Resources.MinuteTypeAnyText);
			grdTimeSpecify.Cols[3].DataType = typeof(SByte);
			grdTimeSpecify.Cols[3].DataMap = minuteSpecifyMap;

			// 秒指定
			SortedList<sbyte, string> secondSpecifyMap = new SortedList<sbyte, string>();
			// Unlike month, day, hour and minute, the second map has no Any entry.
			secondSpecifyMap.Add((sbyte)SecondType.None, Resources.SecondTypeNoneText);
			secondSpecifyMap.Add((sbyte)SecondType.Second00, Resources.SecondTypeSecond00Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second01, Resources.SecondTypeSecond01Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second02, Resources.SecondTypeSecond02Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second03, Resources.SecondTypeSecond03Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second04, Resources.SecondTypeSecond04Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second05, Resources.SecondTypeSecond05Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second06, Resources.SecondTypeSecond06Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second07, Resources.SecondTypeSecond07Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second08, Resources.SecondTypeSecond08Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second09, Resources.SecondTypeSecond09Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second10, Resources.SecondTypeSecond10Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second11, Resources.SecondTypeSecond11Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second12, Resources.SecondTypeSecond12Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second13, Resources.SecondTypeSecond13Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second14, Resources.SecondTypeSecond14Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second15, Resources.SecondTypeSecond15Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second16, Resources.SecondTypeSecond16Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second17, Resources.SecondTypeSecond17Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second18, Resources.SecondTypeSecond18Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second19, Resources.SecondTypeSecond19Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second20, Resources.SecondTypeSecond20Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second21, Resources.SecondTypeSecond21Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second22, Resources.SecondTypeSecond22Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second23, Resources.SecondTypeSecond23Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second24, Resources.SecondTypeSecond24Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second25, Resources.SecondTypeSecond25Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second26, Resources.SecondTypeSecond26Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second27, Resources.SecondTypeSecond27Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second28, Resources.SecondTypeSecond28Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second29, Resources.SecondTypeSecond29Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second30, Resources.SecondTypeSecond30Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second31, Resources.SecondTypeSecond31Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second32, Resources.SecondTypeSecond32Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second33, Resources.SecondTypeSecond33Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second34, Resources.SecondTypeSecond34Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second35, Resources.SecondTypeSecond35Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second36, Resources.SecondTypeSecond36Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second37, Resources.SecondTypeSecond37Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second38, Resources.SecondTypeSecond38Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second39, Resources.SecondTypeSecond39Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second40, Resources.SecondTypeSecond40Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second41, Resources.SecondTypeSecond41Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second42, Resources.SecondTypeSecond42Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second43, Resources.SecondTypeSecond43Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second44, Resources.SecondTypeSecond44Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second45, Resources.SecondTypeSecond45Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second46, Resources.SecondTypeSecond46Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second47, Resources.SecondTypeSecond47Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second48, Resources.SecondTypeSecond48Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second49, Resources.SecondTypeSecond49Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second50, Resources.SecondTypeSecond50Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second51, Resources.SecondTypeSecond51Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second52, Resources.SecondTypeSecond52Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second53, Resources.SecondTypeSecond53Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second54, Resources.SecondTypeSecond54Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second55, Resources.SecondTypeSecond55Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second56, Resources.SecondTypeSecond56Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second57, Resources.SecondTypeSecond57Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second58, Resources.SecondTypeSecond58Text);
			secondSpecifyMap.Add((sbyte)SecondType.Second59, Resources.SecondTypeSecond59Text);
			grdTimeSpecify.Cols[4].DataType = typeof(SByte);
			grdTimeSpecify.Cols[4].DataMap = secondSpecifyMap;
		}

		/// <summary>
		/// Load処理
		/// </summary>
		/// <remarks> 画面表示前初期処理を行う。
		/// ・スタート変更開始<br />
		/// ・デバイスデータ最適化<br />
		/// ・コントロールデータセット<br />
		/// </remarks>
		private void TriggerConditionCompareForm_Load(object sender, EventArgs e) {
			// The fallback radio must be set before RedrawControls(null) runs. If the stored type
			// is Logging and no logging settings exist, RedrawControls turns this radio back on.
			// No other radio is checked at that point, so nothing else updates the fallback first.
			rdoTriggerConditionTypeBk = rdoTriggerConditionTypeDevice;

			DataManager dataManager = DataManager.GetInstance();
			// StartChange opens the edit that FormClosing ends with either Commit (OK) or Rollback
			// (any other result). Everything between them, including the OptimizeDeviceData call
			// below, belongs to this dialog's change.
			dataManager.StartChange();

			DataManager.OptimizeDeviceData(_settingType, _settingIndex);

			// コンボボックスデータを初期化する
			RedrawComboList();

			TriggerConditionCompareData triggerConditionCompareData = GetTriggerConditionCompareData();

			// データセット
			// 延長の場合、条件がデバイスタイプの場合はサイクルタイプに変更する
			if (_settingType == SettingType.ExEvent
					&& triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device) {
				// The ExEvent layout hides the Device radio, so a stored Device type would leave
				// no visible choice checked. The object is a reference to the stored entry, so
				// this change applies to the setting inside the open change.
				triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Cycle;
			}

			this.rdoTriggerConditionTypeDevice.BoolValue = (triggerConditionCompareData.TriggerConditionType
					== TriggerConditionType.Device ? true : false);

			this.rdoTriggerConditionTypeCycle.BoolValue = (triggerConditionCompareData.TriggerConditionType
					== TriggerConditionType.Cycle ? true : false);

			this.rdoTriggerConditionTypeInterval.BoolValue = (triggerConditionCompareData.TriggerConditionType
					== TriggerConditionType.Interval ? true : false);

			this.rdoTriggerConditionTypeTime.BoolValue = (triggerConditionCompareData.TriggerConditionType
					== TriggerConditionType.Time ? true : false);

			this.rdoTriggerConditionTypeUnit.BoolValue = (triggerConditionCompareData.TriggerConditionType
					== TriggerConditionType.Unit ? true : false);

			this.rdoTriggerConditionTypeLogging.BoolValue = (triggerConditionCompareData.TriggerConditionType
					== TriggerConditionType.Logging ? true : false);

			// 比較方式
			this.rdoCompareTypeCompare.BoolValue = (triggerConditionCompareData.ConditionData.CompareType
					== CompareType.Compare ? true : false);
			this.rdoCompareTypeValueChanged.BoolValue = (triggerConditionCompareData.ConditionData.CompareType
					== CompareType.ValueChanged ? true : false);

			// デバイスデータタブ
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 0, triggerConditionCompareData.ConditionData.IDeviceDataIndex);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 2, triggerConditionCompareData.ConditionData.CompareConditionType);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 3, triggerConditionCompareData.ConditionData.CompareTargetType);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 4, triggerConditionCompareData.ConditionData.IDeviceDataTargetIndex);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 6, triggerConditionCompareData.ConditionData.BitValueType);
			this.grdDeviceData.SetValue(DEVICE_GRID_ROW, 7, triggerConditionCompareData.ConditionData.StrValue);

			// 値変更時
			this.grdValueChanged.SetValue(VALUECHANGED_GRID_ROW, 0, triggerConditionCompareData.ConditionData.IDeviceDataValueChangedIndex);

			// 一定間隔毎
			this.txtConstantInterval.IntValue = triggerConditionCompareData.IConstantInterval;

			// 時刻指定(経過時間)
			this.cmbIntervalTime.IntValue = triggerConditionCompareData.IIntervalTime;
			this.cmbIntervalTimeUnit.IntValue = (int)triggerConditionCompareData.IntervalTimeUnitType;

			// 時刻指定
			this.grdTimeSpecify.SetValue(TIME_GRID_ROW, 0, triggerConditionCompareData.MonthType);
			this.grdTimeSpecify.SetValue(TIME_GRID_ROW, 1, triggerConditionCompareData.DayType);
			this.grdTimeSpecify.SetValue(TIME_GRID_ROW, 2, triggerConditionCompareData.HourType);
			this.grdTimeSpecify.SetValue(TIME_GRID_ROW, 3, triggerConditionCompareData.MinuteType);
			this.grdTimeSpecify.SetValue(TIME_GRID_ROW, 4, triggerConditionCompareData.SecondType);

			// データ収集
			this.cmbLogging.IntValue = triggerConditionCompareData.ILoggingSettingDataIndex;

			// Passing null runs the one-time layout and enable/disable pass. isChanged is cleared
			// afterwards because setting control values above can raise DataChanged, and a freshly
			// opened dialog must not count as edited.
			RedrawControls(null);
			isChanged = false; // 変更フラグを初期値に戻す
		}

		/// <summary>
		/// FormClosing処理
		/// </summary>
		/// <remarks> 画面クローズ前処理を行う。
		/// ・OK以外<br />
		/// 変更フラグがTrueの場合は確認後、ロールバック
		/// ・OK<br />
		/// 入力チェック<br />
		/// データ取得<br />
		/// データ保存<br />
		/// 整合性チェック<br />
		/// データ最適化<br />
		/// コミット<br />
		/// </remarks>
		private void TriggerForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (((Form)sender).DialogResult == DialogResult.OK) {
				// While a grid cell editor is still open, its value may not be in the grid yet.
				// Focus returns to the grid and the close is cancelled, so values are read only
				// after the editor is gone.
				if (grdDeviceData.Editor != null) {
					grdDeviceData.Focus();
					e.Cancel = true;
					return;
				}
				if (CheckRequired() == false) {
					e.Cancel = true;
					return;
				}

				DataManager dataManager = DataManager.GetInstance();

				// A new object replaces the stored entry rather than editing it. Any field this
				// method does not read from the controls goes back to the constructor default.
				TriggerConditionCompareData triggerConditionCompareData = new TriggerConditionCompareData();
				// The radios are tested in turn and the last checked one wins. If none is checked,
				// the constructor default type is kept.
				if (rdoTriggerConditionTypeDevice.BoolValue) {
					triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Device;
				}
				if (rdoTriggerConditionTypeCycle.BoolValue) {
					triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Cycle;
				}
				if (rdoTriggerConditionTypeInterval.BoolValue) {
					triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Interval;
				}
				if (rdoTriggerConditionTypeTime.BoolValue) {
					triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Time;
				}
				if (rdoTriggerConditionTypeUnit.BoolValue) {
					triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Unit;
				}
				if (rdoTriggerConditionTypeLogging.BoolValue) {
					triggerConditionCompareData.TriggerConditionType = TriggerConditionType.Logging;
				}

				// 比較方式
				if (rdoCompareTypeCompare.BoolValue) {
					triggerConditionCompareData.ConditionData.CompareType = CompareType.Compare;
				}
				if (rdoCompareTypeValueChanged.BoolValue) {
					triggerConditionCompareData.ConditionData.CompareType = CompareType.ValueChanged;
				}

				// デバイスデータタブ
				triggerConditionCompareData.ConditionData.IDeviceDataIndex = (int)this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 0);
				// Columns 2, 3 and 6 have DataType SByte, so the cells hold boxed sbyte values.
				// Unboxing straight to the enum works only while these enums keep sbyte as their
				// underlying type.
				triggerConditionCompareData.ConditionData.CompareConditionType = (CompareConditionType)(this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 2));
				triggerConditionCompareData.ConditionData.CompareTargetType = (CompareTargetType)(this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 3));
				triggerConditionCompareData.ConditionData.IDeviceDataTargetIndex = (int)this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 4);
				triggerConditionCompareData.ConditionData.BitValueType = (BitValueType)(this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 6));
				triggerConditionCompareData.ConditionData.StrValue = (string)this.grdDeviceData.GetValue(DEVICE_GRID_ROW, 7);

				// 値変更時
				triggerConditionCompareData.ConditionData.IDeviceDataValueChangedIndex = (int)this.grdValueChanged.GetValue(VALUECHANGED_GRID_ROW, 0);

				// 一定間隔毎
				triggerConditionCompareData.IConstantInterval = this.txtConstantInterval.IntValue;

				// 時刻指定(経過時間)
				triggerConditionCompareData.IIntervalTime = this.cmbIntervalTime.IntValue;
				// The combo works with int values. The cast through sbyte turns the value into the
				// unit enum, which is also compared as sbyte in CheckRequired.
				triggerConditionCompareData.IntervalTimeUnitType = (TimeUnitType)(sbyte)this.cmbIntervalTimeUnit.IntValue;

				// 時刻指定
				triggerConditionCompareData.MonthType = (MonthType)(this.grdTimeSpecify.GetValue(TIME_GRID_ROW, 0));
				triggerConditionCompareData.DayType = (DayType)(this.grdTimeSpecify.GetValue(TIME_GRID_ROW, 1));
				triggerConditionCompareData.HourType = (HourType)(this.grdTimeSpecify.GetValue(TIME_GRID_ROW, 2));
				triggerConditionCompareData.MinuteType = (MinuteType)(this.grdTimeSpecify.GetValue(TIME_GRID_ROW, 3));
				triggerConditionCompareData.SecondType = (SecondType)(this.grdTimeSpecify.GetValue(TIME_GRID_ROW, 4));

				// データ収集
				triggerConditionCompareData.ILoggingSettingDataIndex = this.cmbLogging.IntValue;

				// 入力データ取得
				// 入力データ設定
				SetTriggerConditionCompareData(triggerConditionCompareData);

				// 整合性チェック
				if (CheckConsistency() == false) {
					e.Cancel = true;
					return;
				}

				// データ最適化
				DataManager.OptimizeDeviceData(_settingType, _settingIndex);

				try {

					dataManager.Commit();

				} catch (AppException appEx) {
					// A failed commit shows its message and keeps the dialog open without rolling
					// back, so the user can fix the data and press OK again or cancel.
					appEx.ShowMessageBox(CLASS_CODE, 0);
					e.Cancel = true;

				}

			} else {
				if (isChanged) {
					// 確認ダイアログ表示
					CtrlError error = new CtrlError(
						GuiIconIdType.Question,
						CLASS_CODE,
						0,
						Resources.DialogCancelConfirmMessage);
					// Any answer other than OK keeps the dialog open with the edits intact.
					if (error.ShowMessageBox() != DialogResult.OK) {
						e.Cancel = true;
						return;
					}
				}
				// Rollback runs even when nothing was changed, because Load already called
				// OptimizeDeviceData inside the change.
				DataManager dataManager = DataManager.GetInstance();
				dataManager.Rollback();
			}
		}

		/// <summary>
		/// 入力必須チェック
		/// </summary>
		/// <returns>true:チェックOK false:チェックNG</returns>
		private bool CheckRequired() {
			// All problems are collected first so that one message box lists every missing field.
			List<AppError> errorList = new List<AppError>();

			// デバイスデータタブの場合
			if (grdDeviceData.Enabled) {
				// デバイスデータ１はNull or -1 or int.MaxValue(未登録)不可
				if (grdDeviceData[DEVICE_GRID_ROW, 0] == null
						|| (int)grdDeviceData[DEVICE_GRID_ROW, 0] == -1
						|| (int)grdDeviceData[DEVICE_GRID_ROW, 0] == int.MaxValue) {
					string propName = string.Format("{0}[{1}]", grdDeviceData.ItemName, Resources.DeviceDataGridColDeviceDataIndexText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 比較方式-比較条件はnoneを許さない
				if (grdDeviceData[DEVICE_GRID_ROW, 2] == null
						|| (CompareConditionType)grdDeviceData[DEVICE_GRID_ROW, 2] == CompareConditionType.None) {
					string propName = string.Format("{0}[{1}]", grdDeviceData.ItemName, Resources.DeviceDataGridColCompareConditionTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 比較対象はnoneを許さない
				if (grdDeviceData[DEVICE_GRID_ROW, 3] == null
						|| (CompareTargetType)grdDeviceData[DEVICE_GRID_ROW, 3] == CompareTargetType.None) {
					string propName = string.Format("{0}[{1}]", grdDeviceData.ItemName, Resources.DeviceDataGridColCompareTargetTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 比較デバイスデータ１はNull or -1 or int.MaxValue(未登録)不可
				if (grdDeviceData.Cols[4].Visible) {
					if (grdDeviceData[DEVICE_GRID_ROW, 4] == null
							|| (int)grdDeviceData[DEVICE_GRID_ROW, 4] == -1
							|| (int)grdDeviceData[DEVICE_GRID_ROW, 4] == int.MaxValue) {
						string propName = string.Format("{0}[{1}]", grdDeviceData.ItemName, Resources.DeviceDataGridColDeviceDataTargetIndexText);
						errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
					}
				}

				// ビット値はnoneを許さない
				if (grdDeviceData.Cols[6].Visible) {
					if (grdDeviceData[DEVICE_GRID_ROW, 6] == null
							|| (BitValueType)grdDeviceData[DEVICE_GRID_ROW, 6] == BitValueType.None) {
						string propName = string.Format("{0}[{1}]", grdDeviceData.ItemName, Resources.DeviceDataGridColDeviceDataTargetIndexText);
						errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
					}
				}

				// 文字列は未入力不可
				if (grdDeviceData.Cols[7].Visible) {
					if (string.IsNullOrEmpty((string)grdDeviceData[DEVICE_GRID_ROW, 7])) {
						string propName = string.Format("{0}[{1}]", grdDeviceData.ItemName, Resources.DeviceDataGridColDeviceDataTargetIndexText);
						errorList.Add(new DataRequiredError(CLASS_CODE, 0, propName));
					}
				}
			}

			// 値変更時の場合
			if (grdValueChanged.Enabled) {
				// デバイスデータはNull or -1 or int.MaxValue(未登録)不可
				if (((grdValueChanged[VALUECHANGED_GRID_ROW, 0] == null
						|| (int)grdValueChanged[VALUECHANGED_GRID_ROW, 0] == -1
						|| (int)grdValueChanged[VALUECHANGED_GRID_ROW, 0] == int.MaxValue))) {
					string propName = string.Format("{0}[{1}]", grdValueChanged.ItemName, Resources.ValueChangedGridColDeviceDataIndexText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}
			}

			// 一定間隔毎の場合
			if (txtConstantInterval.Enabled) {
				// The raw text is tested so an empty box is caught here. The value range is
				// checked later in CheckConsistency.
				if (string.IsNullOrEmpty(txtConstantInterval.Text)) {
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, txtConstantInterval.ItemName));
				}
			}

			// 時刻指定(経過時間)の場合
			if (cmbIntervalTime.Enabled) {

				// 否定での比較は（INT != 0x00）では比較できないため、イコール比較に変更
				if ((sbyte)cmbIntervalTime.IntValue == (sbyte)TimeValueType.None) {
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, cmbIntervalTime.ItemName));
				}
			}
			// The unit is checked separately from the time. Both are enabled together, so an empty
			// unit is reported even when a time is chosen.
			if (cmbIntervalTimeUnit.Enabled) {
				if ((sbyte)cmbIntervalTimeUnit.IntValue == (sbyte)TimeUnitType.None) {
					errorList.Add(new DataRequiredError(CLASS_CODE, 0, cmbIntervalTimeUnit.ItemName));
				}
			}

			// 時刻指定の場合
			if (grdTimeSpecify.Enabled) {
				// 時刻指定の月はnoneを許さない
				if (grdTimeSpecify[TIME_GRID_ROW, 0] == null
						|| (MonthType)grdTimeSpecify[TIME_GRID_ROW, 0] == MonthType.None) {
					string propName = string.Format("{0}[{1}]", grdTimeSpecify.ItemName, Resources.TimeSpecifyGridColMonthTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 時刻指定の日はnoneを許さない
				if (grdTimeSpecify[TIME_GRID_ROW, 1] == null
						|| (DayType)grdTimeSpecify[TIME_GRID_ROW, 1] == DayType.None) {
					string propName = string.Format("{0}[{1}]", grdTimeSpecify.ItemName, Resources.TimeSpecifyGridColDayTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 時刻指定の時はnoneを許さない
				if (grdTimeSpecify[TIME_GRID_ROW, 2] == null
						|| (HourType)grdTimeSpecify[TIME_GRID_ROW, 2] == HourType.None) {
					string propName = string.Format("{0}[{1}]", grdTimeSpecify.ItemName, Resources.TimeSpecifyGridColHourTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 時刻指定の分はnoneを許さない
				if (grdTimeSpecify[TIME_GRID_ROW, 3] == null
						|| (MinuteType)grdTimeSpecify[TIME_GRID_ROW, 3] == MinuteType.None) {
					string propName = string.Format("{0}[{1}]", grdTimeSpecify.ItemName, Resources.TimeSpecifyGridColMinuteTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}

				// 時刻指定の秒はnoneを許さない
				if (grdTimeSpecify[TIME_GRID_ROW, 4] == null
						|| (SecondType)grdTimeSpecify[TIME_GRID_ROW, 4] == SecondType.None) {
					string propName = string.Format("{0}[{1}]", grdTimeSpecify.ItemName, Resources.TimeSpecifyGridColSecondTypeText);
					errorList.Add(new DataRequiredComboBoxError(CLASS_CODE, 0, propName));
				}
			}

			// データ収集の場合
			if (cmbLogging.Enabled) {
				// -1 is the unset logging index, the same value GetTriggerConditionCompareData
				// treats as not set.
				if (cmbLogging.IntValue == -1) {
					errorList.Add(new CtrlError(GuiIconIdType.Warning, CLASS_CODE, 0, Resources.DataLoggingNameDataRequiredErrorMessage));
				}
			}

			AppCheckResult checkResult = new AppCheckResult(errorList);
			if (checkResult.IsError) {
				checkResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 整合性チェック
		/// </summary>
		/// <remarks>
		/// ・追加のチェック
		/// </remarks>
		/// <returns>true:追加チェック確認OK false:追加チェック確認NG</returns>
		private bool CheckConsistency() {
			DataManager dataManager = DataManager.GetInstance();

			// This reads the data SetTriggerConditionCompareData has just stored, not the
			// controls.
			TriggerConditionCompareData triggerConditionCompareData = GetTriggerConditionCompareData();

			// Device data is checked only for the Device type, whether the compare method is
			// Compare or ValueChanged.
			if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Device) {
				// 比較条件取得
				// 比較条件データチェック
				ConditionData conditionData = triggerConditionCompareData.ConditionData;
				AppCheckResult conditionCheckResult = DataManager.CheckConditionData(conditionData, _settingType, _settingIndex);
				if (conditionCheckResult.IsError) {
					conditionCheckResult.ShowMessageBox(CLASS_CODE, 0);
					return false;
				}
			}

			// 時刻指定の場合
			if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Time) {

				// 月、日の日付チェック
				AppCheckResult dateResult = DataManager.CheckDate(triggerConditionCompareData.MonthType, triggerConditionCompareData.DayType);
				if (dateResult.IsError) {
					string dataName = string.Format(Resources.DateCheckTrgErrorMessage,
								this.grdTimeSpecify.ItemName,
								this.grdTimeSpecify.GetDataDisplay(TIME_GRID_ROW, 0).ToString(),
								this.grdTimeSpecify.GetDataDisplay(TIME_GRID_ROW, 1).ToString());
					if (dateResult.ErrorList[0] is FebCheckError) {
						dataName = string.Format(Resources.FebCheckTrgErrorMessage, this.grdTimeSpecify.ItemName, this.grdTimeSpecify.GetDataDisplay(TIME_GRID_ROW, 0).ToString(), this.grdTimeSpecify.GetDataDisplay(TIME_GRID_ROW, 1).ToString());
					}

					CtrlError error = new CtrlError(
						GuiIconIdType.Warning,
						CLASS_CODE,
						0,
						dataName);
					error.ShowMessageBox(this);
					return false;

				}
			}

			// データチェック（範囲チェック）
			AppCheckResult rangeCheckResult = DataManager.CheckTriggerConditionCompareDataRange(triggerConditionCompareData);
			if (rangeCheckResult.IsError) {
				rangeCheckResult.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			// サイクル時間のデータチェック
			if (triggerConditionCompareData.TriggerConditionType == TriggerConditionType.Interval) {

				int time = triggerConditionCompareData.IIntervalTime;
				TimeUnitType unit = triggerConditionCompareData.IntervalTimeUnitType;
				string caption;

				AppCheckResult intervalResult = DataManager.CheckIntervalTime(time, unit, out caption);
				if (intervalResult.IsError) {
					intervalResult.ShowMessageBox(CLASS_CODE, 0);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 各イベント時の編集画面上のEnabled制御を行う。
		/// </summary>
		/// <remarks> ・各コントロールのChanged系イベントを制御したい場合はここに記述する</remarks>
		private void DataChanged(object sender, EventArgs e) {
			// 画面再描画
			RedrawControls(sender);
			isChanged = true;
		}


		/// <summary>
		/// 画面再描画
		/// </summary>
		/// <param name="sender"></param>
		private void RedrawControls(object sender) {

			// 初期化時処理
			if (sender == null) {

				// 延長の時はデバイスタイプと比較方式を非表示にする
				if (_settingType == SettingType.ExEvent) {
					rdoTriggerConditionTypeDevice.Visible = false;
					lblTriggerConditionTypeDevice.Visible = false;
					grpCompareType.Visible = false;

					// デバイスタイプがないのでその分上寄せする
					CtrlUtil.ChangeSizeCtrl(this, 0, -235);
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
					CtrlUtil.MoveCtrl(rdoTriggerConditionTypeLogging, 0, -235);
					CtrlUtil.MoveCtrl(lblTriggerConditionTypeLogging, 0, -235);
					CtrlUtil.MoveCtrl(lblLogging, 0, -235);
					CtrlUtil.MoveCtrl(cmbLogging, 0, -235);

					// OK、キャンセルボタンも上寄せする
					CtrlUtil.MoveCtrl(btnOk, 0, -235);
					CtrlUtil.MoveCtrl(btnCancel, 0, -235);
				}

				// 報告設定でデバイスデータが連続の場合、比較対象の「デバイスデータ」は無効とする。
				if (_settingType == SettingType.Report
						&& DataManager.GetDeviceDataContinuous(_settingType, _settingIndex) == true) {
					// This is the same SortedList instance the constructor assigned to column 3,
					// so removing the key changes it in place. The list is assigned back to the
					// column afterwards.
					SortedList<sbyte, string> dataMap = (SortedList<sbyte, string>)grdDeviceData.Cols[3].DataMap;
					dataMap.Remove((sbyte)(CompareTargetType.DeviceData));
					grdDeviceData.Cols[3].DataMap = dataMap;
				}

				// 報告設定以外または条件保存時はデータ収集コントロールを非表示にする
				if (_settingType != SettingType.Report || _isSaveCondition == true) {
					this.Size = new Size(this.Size.Width, this.Size.Height + -85);
					rdoTriggerConditionTypeLogging.Visible = false;
					lblTriggerConditionTypeLogging.Visible = false;
					lblLogging.Visible = false;
					cmbLogging.Visible = false;

					// OK、キャンセルボタンも上寄せする
					CtrlUtil.MoveCtrl(btnOk, 0, -85);
					CtrlUtil.MoveCtrl(btnCancel, 0, -85);
				}

				// 複合条件時の場合
				if (GetCombinationType() == CombinationType.And) {
					// 複合の場合サイクル、時刻、経過時間は設定不可能
					rdoTriggerConditionTypeCycle.Enabled = false;
					rdoTriggerConditionTypeTime.Enabled = false;
					rdoTriggerConditionTypeUnit.Enabled = false;
				}

				// タイトルバーに条件番号を付与
				if (_conditionIndex >= 0) {
					this.Text = string.Format(Resources.TriggerConditionCompareTextFormat, _conditionIndex + 1);
				}

				// 有効無効チェック
				RedrawControls(rdoTriggerConditionTypeDevice);
				RedrawControls(rdoTriggerConditionTypeCycle);
				RedrawControls(rdoTriggerConditionTypeInterval);
				RedrawControls(rdoTriggerConditionTypeTime);
				RedrawControls(rdoTriggerConditionTypeLogging);
			}

			// 比較方式
			if (sender == rdoTriggerConditionTypeDevice) {
				if (rdoTriggerConditionTypeDevice.Checked) {
					rdoCompareTypeCompare.Enabled = true;
					rdoCompareTypeValueChanged.Enabled = true;

				} else {
					rdoCompareTypeCompare.Enabled = false;
					rdoCompareTypeValueChanged.Enabled = false;
				}

				// This runs after the checked test, so under And the ValueChanged radio stays
				// disabled even when Device is checked.
				if (this.GetCombinationType() == CombinationType.And) {
					// 複合の場合は値変更時は設定不可能
					rdoCompareTypeValueChanged.Enabled = false;
				}

				// The compare-method grids are refreshed from here, so they follow a change of the
				// trigger type radio as well as their own radios.
				RedrawControls(rdoCompareTypeCompare);
				RedrawControls(rdoCompareTypeValueChanged);
			}

			if (sender == rdoCompareTypeCompare) {
				if (rdoCompareTypeCompare.Checked) {
					grdDeviceData.Enabled = true;
				} else {
					grdDeviceData.Enabled = false;
				}
			}
			if (sender == rdoCompareTypeValueChanged) {
				if (rdoCompareTypeValueChanged.Checked) {
					grdValueChanged.Enabled = true;
				} else {
					grdValueChanged.Enabled = false;
				}
			}


			// 一定間隔毎
			if (sender == rdoTriggerConditionTypeCycle) {
				if (rdoTriggerConditionTypeCycle.Checked) {
					txtConstantInterval.Enabled = true;
				} else {
					txtConstantInterval.Enabled = false;
				}
			}

			// 時刻指定(経過時間)
			if (sender == rdoTriggerConditionTypeInterval) {
				if (rdoTriggerConditionTypeInterval.Checked) {
					cmbIntervalTime.Enabled = true;
					cmbIntervalTimeUnit.Enabled = true;
				} else {
					cmbIntervalTime.Enabled = false;
					cmbIntervalTimeUnit.Enabled = false;
				}
			}

			// 時刻指定
			if (sender == rdoTriggerConditionTypeTime) {
				if (rdoTriggerConditionTypeTime.Checked) {
					grdTimeSpecify.Enabled = true;
				} else {
					grdTimeSpecify.Enabled = false;
				}
			}

			// データ収集
			if (sender == rdoTriggerConditionTypeLogging) {
				// データ収集設定情報がない場合エラーを返す
				if (rdoTriggerConditionTypeLogging.Checked) {

					// Only non-null slots count. An array with no filled slot is treated as having
					// no logging settings.
					int cntData = 0;
					DataManager dataManager = DataManager.GetInstance();
					foreach (LoggingSettingData loggingSettingData in dataManager.SettingData.LoggingSettingDataArray) {
						if (loggingSettingData != null) {
							cntData++;
						}
					}

					if (cntData == 0) {
						// データ収集設定情報がない場合はエラー
						CtrlError error = new CtrlError(
							GuiIconIdType.Warning,
							CLASS_CODE,
							0,
							Resources.TriggerConditionTypeLoggingNoSettingMessage);
						error.ShowMessageBox();

						// 前の比較方式に戻す
						if (rdoTriggerConditionTypeBk != null) {
							rdoTriggerConditionTypeBk.BoolValue = true;
						}

						return;
					}


					cmbLogging.Enabled = true;
				} else {
					cmbLogging.Enabled = false;
				}
			}


			// Only a radio that has just become checked is remembered as the fallback. Interval is
			// not in this list, so it never becomes the fallback.
			if (
				(sender == rdoTriggerConditionTypeDevice && rdoTriggerConditionTypeDevice.Checked) ||
				(sender == rdoTriggerConditionTypeUnit && rdoTriggerConditionTypeUnit.Checked) ||
				(sender == rdoTriggerConditionTypeCycle && rdoTriggerConditionTypeCycle.Checked) ||
				(sender == rdoTriggerConditionTypeTime && rdoTriggerConditionTypeTime.Checked) ||
				(sender == rdoTriggerConditionTypeLogging && rdoTriggerConditionTypeLogging.Checked)
				) {
				this.rdoTriggerConditionTypeBk = (CustomRadioButton)sender;
			}
		}

		/// <summary>
		/// コンボボックスリスト再描画
		/// </summary>
		private void RedrawComboList() {
			DataManager dataManager = DataManager.GetInstance();
			DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);

			// デバイスデータをセットする
			SortedList<int, string> deviceDataList = new SortedList<int, string>();
			// The keys int.MinValue (blank) and int.MinValue + 1 (add item) sort ahead of every
			// array index, so they always head the list.
			deviceDataList.Add(int.MinValue, "");
			deviceDataList.Add(int.MinValue + 1, Resources.ComboBoxItemAddText);
			// Keys are array indices, so a selected value can index the device data array
			// directly. Null slots leave gaps, for example 0, 2, 5.
			for (int index = 0; index < deviceDataArray.Length; index++) {
				if (deviceDataArray[index] == null) {
					continue;
				}

				// デバイスデータタイプ「ビット列」「Busyビット」「ローカルラベル」を取り除く
				if ((deviceDataArray[index].DeviceDataType == DeviceDataType.Bit64)
						|| (deviceDataArray[index].DeviceDataType == DeviceDataType.Busy)
						|| (deviceDataArray[index].DeviceDataType == DeviceDataType.Local)) {
					continue;
				}

				deviceDataList.Add(index, DataManager.GetDeviceDataTitle(_settingType, _settingIndex, index));
			}

			// 比較デバイスデータ１
			grdDeviceData.Cols[0].DataType = typeof(int);
			// One list instance serves columns 0 and 4 and the value-changed grid, so all three
			// always offer the same entries.
			grdDeviceData.Cols[0].DataMap = deviceDataList;

			// 比較対象デバイスデータ１
			grdDeviceData.Cols[4].DataType = typeof(int);
			grdDeviceData.Cols[4].DataMap = deviceDataList;

			// トリガ条件値変更時の値変更時比較デバイスデータ
			grdValueChanged.Cols[0].DataType = typeof(int);
			grdValueChanged.Cols[0].DataMap = deviceDataList;

			// データ収集
			SortedList<int, string> loggingList = new SortedList<int, string>();
			// The logging list keys are also array indices, with a blank entry sorted first.
			loggingList.Add(int.MinValue, "");
			for (int index = 0; index < dataManager.SettingData.LoggingSettingDataArray.Length; index++) {
				if (dataManager.SettingData.LoggingSettingDataArray[index] == null) {
					continue;
				}

				loggingList.Add(index, DataManager.GetSettingDataTitle(SettingType.Logging, index));
			}

			cmbLogging.DataMap = loggingList;
		}

		/// <summary>
		/// 比較対象再描画
		/// </summary>
		private void RedrawTargetValue() {
			// 比較対象がデバイスの場合、デバイスデータ、デバイスデータ値同士の
			// 比較しか認めないため、その表示を行うように対応
			if (grdDeviceData[1, 3] != null
					&& (CompareTargetType)grdDeviceData[1, 3] == CompareTargetType.DeviceData) {
				this.grdDeviceData.Cols[4].Visible = true;
				this.grdDeviceData.Cols[5].Visible = true;
				this.grdDeviceData.Cols[6].Visible = false;
				this.grdDeviceData.Cols[7].Visible = false;
				return;
			}

			bool isBitDevice = false;
			// 比較デバイスデータ１が正常なデバイスの場合（int.MaxValue(未登録)は対象外）
			if (grdDeviceData[1, 0] != null
					&& (int)grdDeviceData[1, 0] != -1
					&& (int)grdDeviceData[1, 0] != int.MaxValue) {
				int index = (int)grdDeviceData[1, 0];
				DataManager dataManager = DataManager.GetInstance();
				DeviceData[] deviceDataArray = DataManager.GetDeviceDataArray(_settingType, _settingIndex);
				DeviceData deviceDataStart = deviceDataArray[index];

				// Whether the first device is a bit device is decided from its start device
				// string.
				if (DataManager.GetDeviceType(deviceDataStart.StrDeviceStart) == DeviceType.Bit) {
					isBitDevice = true;
				}
			}

			// ビットタイプの場合
			if (isBitDevice) {
				this.grdDeviceData.Cols[4].Visible = false;
				this.grdDeviceData.Cols[5].Visible = false;
				this.grdDeviceData.Cols[6].Visible = true;
				this.grdDeviceData.Cols[7].Visible = false;
				return;
			}

			// 上記以外(ビットタイプではない or "" or int.MaxValue(未登録)以外は基本表示とする)
			this.grdDeviceData.Cols[4].Visible = false;
			this.grdDeviceData.Cols[5].Visible = false;
			this.grdDeviceData.Cols[6].Visible = false;
			this.grdDeviceData.Cols[7].Visible = true;
		}


		/// <summary>
		/// デバイスデータのCell値変更通知
		/// </summary>
		private void grdDeviceData_CellChanged(object sender, RowColEventArgs e) {
			// Only the first device (column 0) and the compare target (column 3) change which
			// target columns are shown.
			if (e.Col == 0) {
				RedrawTargetValue();
			}
			if (e.Col == 3) {
				RedrawTargetValue();
			}
		}

		/// <summary>
		/// デバイスデータのセルボタンクリック処理
		/// </summary>
		private void grdDeviceData_CellButtonClick(object sender, RowColEventArgs e) {
			// Column 1 is the button next to column 0, and its header cell is merged with column 0
			// in the constructor.
			if (e.Col == 1) {
				if (((int)grdDeviceData[DEVICE_GRID_ROW, 0] == -1)) {
					return;
				}

				using (DeviceDataForm deviceDataForm = new DeviceDataForm()) {
					int deviceDataIndex = (int)grdDeviceData[1, 0];

					// 「＋新規デバイスデータを追加」
					if ((int)grdDeviceData[DEVICE_GRID_ROW, 0] == int.MaxValue) {
						// この機能が無効の場合はエラー
						if (_settingType != SettingType.Report
								&& DataManager.GetDeviceDataContinuous(_settingType, _settingIndex) == true) {
							CtrlError error = new ConditionDeviceError(CLASS_CODE, 0, _settingType);
							error.ShowMessageBox();
							return;
						}

						// デバイスデータ個数チェック
						AppCheckResult result = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
						if (result.IsError) {
							result.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}

					deviceDataForm.SettingType = _settingType;
					deviceDataForm.SettingIndex = _settingIndex;
					deviceDataForm.DeviceDataIndex = deviceDataIndex;
					DeviceConditionInfo deviceConditionInfo = new DeviceConditionInfo();
					// In save mode the condition is tagged as Save. Otherwise it is tagged as
					// Trigger. IConditionIndex carries -1 for a single condition or the condition
					// slot for a combined one.
					if (_isSaveCondition) {
						deviceConditionInfo.DeviceConditionType = DeviceConditionType.Save;
						deviceConditionInfo.ComplexType = ComplexType.Compare;

						deviceConditionInfo.IEventConditionIndex = -1;
						deviceConditionInfo.IConditionIndex = this._conditionIndex;

					} else {
						// Both branches send the same condition type and ComplexType. Only
						// IConditionIndex tells single and combined conditions apart.
						if (_conditionIndex == -1) {
							// デバイストリガの単一条件
							deviceConditionInfo.DeviceConditionType = DeviceConditionType.Trigger;
							deviceConditionInfo.ComplexType = ComplexType.Compare;

						} else {
							// デバイストリガの複合条件
							deviceConditionInfo.DeviceConditionType = DeviceConditionType.Trigger;
							deviceConditionInfo.ComplexType = ComplexType.Compare;

						}

						deviceConditionInfo.IEventConditionIndex = -1;
						deviceConditionInfo.IConditionIndex = this._conditionIndex;
					}

					deviceDataForm.DeviceConditionInfo = deviceConditionInfo;

					if (deviceDataForm.ShowDialog() == DialogResult.OK) {
						isChanged = true;
						// The maps are rebuilt before the cell is set, so a newly added index
						// already has a display entry when it is written.
						RedrawComboList();
						grdDeviceData[1, 0] = deviceDataIndex;

						// 比較対象の表示を行う
						RedrawTargetValue();
					}
				}
			}
			// Column 5 is the button for the target device in column 4, and the two header cells
			// are merged in the constructor.
			if (e.Col == 5) {
				// The target device button works only while the compare target is DeviceData, the
				// only case where column 4 is shown.
				if ((CompareTargetType)grdDeviceData[1, 3] != CompareTargetType.DeviceData) {
					return;
				}
				if ((int)grdDeviceData[1, 4] == -1) {
					return;
				}

				using (DeviceDataForm deviceDataForm = new DeviceDataForm()) {
					int deviceDataIndex = (int)grdDeviceData[1, 4];

					// 「＋新規デバイスデータを追加」
					if ((int)grdDeviceData[DEVICE_GRID_ROW, 4] == int.MaxValue) {
						// この機能が無効の場合はエラー
						if (_settingType != SettingType.Report
								&& DataManager.GetDeviceDataContinuous(_settingType, _settingIndex) == true) {
							CtrlError error = new ConditionDeviceError(CLASS_CODE, 0, _settingType);
							error.ShowMessageBox();
							return;
						}

						// デバイスデータ個数チェック
						AppCheckResult result = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
						if (result.IsError) {
							result.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}

					deviceDataForm.SettingType = _settingType;
					deviceDataForm.SettingIndex = _settingIndex;
					deviceDataForm.DeviceDataIndex = deviceDataIndex;
					DeviceConditionInfo deviceConditionInfo = new DeviceConditionInfo();
					if (_isSaveCondition) {
						deviceConditionInfo.DeviceConditionType = DeviceConditionType.Save;
						deviceConditionInfo.ComplexType = ComplexType.Compare;

						deviceConditionInfo.IEventConditionIndex = -1;
						deviceConditionInfo.IConditionIndex = this._conditionIndex;

					} else {
						if (_conditionIndex == -1) {
							// デバイストリガの単一条件
							deviceConditionInfo.DeviceConditionType = DeviceConditionType.Trigger;
							deviceConditionInfo.ComplexType = ComplexType.Compare;

						} else {
							// デバイストリガの複合条件
							deviceConditionInfo.DeviceConditionType = DeviceConditionType.Trigger;
							deviceConditionInfo.ComplexType = ComplexType.Compare;

						}

						deviceConditionInfo.IEventConditionIndex = -1;
						deviceConditionInfo.IConditionIndex = this._conditionIndex;
					}

					deviceDataForm.DeviceConditionInfo = deviceConditionInfo;

					if (deviceDataForm.ShowDialog() == DialogResult.OK) {
						isChanged = true;
						RedrawComboList();
						// The compare target has not changed, so the visible columns stay as they
						// are and RedrawTargetValue is not called.
						grdDeviceData[1, 4] = deviceDataIndex;
					}
				}
			}
		}

		/// <summary>
		/// 値変更時のセルボタンクリック処理
		/// </summary>
		private void grdValueChanged_CellButtonClick(object sender, RowColEventArgs e) {
			if (e.Col == 1) {
				if (((int)grdValueChanged[VALUECHANGED_GRID_ROW, 0] == -1)) {
					return;
				}

				using (DeviceDataForm deviceDataForm = new DeviceDataForm()) {
					int deviceDataIndex = (int)grdValueChanged[VALUECHANGED_GRID_ROW, 0];

					// 「＋新規デバイスデータを追加」
					if ((int)grdValueChanged[VALUECHANGED_GRID_ROW, 0] == int.MaxValue) {
						// この機能が無効の場合はエラー
						if (_settingType != SettingType.Report
								&& DataManager.GetDeviceDataContinuous(_settingType, _settingIndex) == true) {
							CtrlError error = new ConditionDeviceError(CLASS_CODE, 0, _settingType);
							error.ShowMessageBox();
							return;
						}

						// デバイスデータ個数チェック
						AppCheckResult result = DataManager.CheckAddDeviceDataCount(_settingType, _settingIndex, out deviceDataIndex);
						if (result.IsError) {
							result.ShowMessageBox(CLASS_CODE, 0);
							return;
						}
					}

					deviceDataForm.SettingType = _settingType;
					deviceDataForm.SettingIndex = _settingIndex;
					deviceDataForm.DeviceDataIndex = deviceDataIndex;
					DeviceConditionInfo deviceConditionInfo = new DeviceConditionInfo();

					if (_isSaveCondition) {
						deviceConditionInfo.DeviceConditionType = DeviceConditionType.Save;
						deviceConditionInfo.ComplexType = ComplexType.Compare;

						deviceConditionInfo.IEventConditionIndex = -1;
						deviceConditionInfo.IConditionIndex = this._conditionIndex;

					} else {
						if (_conditionIndex == -1) {
							// デバイストリガの単一条件
							deviceConditionInfo.DeviceConditionType = DeviceConditionType.Trigger;
							deviceConditionInfo.ComplexType = ComplexType.Compare;

						} else {
							// デバイストリガの複合条件
							deviceConditionInfo.DeviceConditionType = DeviceConditionType.Trigger;
							deviceConditionInfo.ComplexType = ComplexType.Compare;

						}

						deviceConditionInfo.IEventConditionIndex = -1;
						deviceConditionInfo.IConditionIndex = this._conditionIndex;
					}

					deviceDataForm.DeviceConditionInfo = deviceConditionInfo;

					if (deviceDataForm.ShowDialog() == DialogResult.OK) {
						isChanged = true;
						RedrawComboList();
						// Rebuilding the lists first lets the new index display in the
						// value-changed grid.
						grdValueChanged[VALUECHANGED_GRID_ROW, 0] = deviceDataIndex;
					}
				}
			}
		}

		/// <summary>
		/// 組合せ種別取得
		/// </summary>
		/// <returns>複合条件：設定の組合せ種別 単一条件：Single</returns>
		private CombinationType GetCombinationType() {
			DataManager dataManager = DataManager.GetInstance();

			// 条件未保存
			if (!_isSaveCondition) {
				// In trigger mode a combination exists only for a combined (non -1) Compare
				// condition on Logging or Report. Every other case returns None.
				switch (_settingType) {
				// 記録設定データ
				case SettingType.Logging:
					LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTriggerData;
					if (_conditionIndex != -1 && loggingTriggerData.ComplexType == ComplexType.Compare) {
						return loggingTriggerData.CombinationType;
					}

					break;

				// 報告設定データ
				case SettingType.Report:
					ReportTriggerData reportTriggerData = dataManager.SettingData.ReportSettingDataArray[_settingIndex].ReportTriggerData;
					if (_conditionIndex != -1 && reportTriggerData.ComplexType == ComplexType.Compare) {
						return reportTriggerData.CombinationType;
					}

					break;

				}
			} else {
				// In save mode the stored combination is returned directly. Setting types other
				// than Logging, Event and ExEvent fall through to None.
				switch (_settingType) {
				// 記録設定データ
				case SettingType.Logging:
					LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData;
					// 条件未保存、単一条件保存を除く
					return loggingSaveData.CombinationType;

				// 保存条件設定データ
				case SettingType.Event:
					EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[_settingIndex].EventSaveData;
					// 条件未保存、単一条件保存を除く
					return eventSaveData.CombinationType;

				// 延長保存条件設定データ
				case SettingType.ExEvent:
					EventSaveData exEventSaveData = dataManager.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData;
					// 条件未保存、単一条件保存を除く
					return exEventSaveData.CombinationType;
				}
			}

			return CombinationType.None;
		}

		/// <summary>
		/// 比較条件データ取得
		/// </summary>
		/// <returns>TriggerConditionCompareData</returns>
		private TriggerConditionCompareData GetTriggerConditionCompareData() {
			// Returns the stored entry itself, so changes to the returned object alter the setting
			// inside the open change.
			TriggerConditionCompareData triggerConditionCompareData = null;

			DataManager dataManager = DataManager.GetInstance();

			// 条件未保存
			if (!this._isSaveCondition) {
				// A single condition (-1) uses SimpleConditionData. A combined one is found only
				// when the complex type is Compare, and otherwise the result stays null.
				switch (_settingType) {
				// 記録設定データ
				case SettingType.Logging:
					LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTriggerData;
					if (_conditionIndex == -1) {
						triggerConditionCompareData = loggingTriggerData.SimpleConditionData;
					} else if (loggingTriggerData.ComplexType == ComplexType.Compare) {
						triggerConditionCompareData = loggingTriggerData.ConditionCompareDataArray[_conditionIndex];
					}

					break;

				// 報告設定データ
				case SettingType.Report:
					ReportTriggerData reportTriggerData = dataManager.SettingData.ReportSettingDataArray[_settingIndex].ReportTriggerData;
					if (_conditionIndex == -1) {
						triggerConditionCompareData = reportTriggerData.SimpleConditionData;
					} else if (reportTriggerData.ComplexType == ComplexType.Compare) {
						triggerConditionCompareData = reportTriggerData.ConditionCompareDataArray[_conditionIndex];
					}

					break;

				}

			} else {
				// 条件保存の場合
				switch (_settingType) {
				// 記録設定データ
				case SettingType.Logging:
					// In save mode _conditionIndex indexes the array directly, so it must be a
					// valid slot. -1 throws IndexOutOfRangeException.
					LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData;
					triggerConditionCompareData = loggingSaveData.ConditionCompareDataArray[_conditionIndex];

					break;

				// 保存条件設定データ
				case SettingType.Event:
					EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[_settingIndex].EventSaveData;
					triggerConditionCompareData = eventSaveData.ConditionCompareDataArray[_conditionIndex];

					break;

				// 延長保存条件設定データ
				case SettingType.ExEvent:
					EventSaveData exEventSaveData = dataManager.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData;
					triggerConditionCompareData = exEventSaveData.ConditionCompareDataArray[_conditionIndex];

					break;

				}
			}

			// A missing entry is replaced by a default object and stored at once, so the next read
			// where the store accepts it returns the same instance.
			if (triggerConditionCompareData == null) {
				triggerConditionCompareData = new TriggerConditionCompareData();
				SetTriggerConditionCompareData(triggerConditionCompareData);
			}

			// データ収集以外、またはデータ収集インデックス未設定の場合、レイアウト設定のデータ収集インデックスを設定する
			if (triggerConditionCompareData.TriggerConditionType != TriggerConditionType.Logging
					|| triggerConditionCompareData.ILoggingSettingDataIndex == -1) {

				int iLoggingSettingIndex = DataManager.GetLoggingLayoutSettingIndex(this._settingType, this._settingIndex);
				if (iLoggingSettingIndex != -1) {
					triggerConditionCompareData.ILoggingSettingDataIndex = iLoggingSettingIndex;
				}
			}

			return triggerConditionCompareData;
		}

		/// <summary>
		/// 入力データ設定
		/// </summary>
		private void SetTriggerConditionCompareData(TriggerConditionCompareData triggerConditionCompareData) {

			// The setting type and the indices are copied once, so every branch below writes to
			// the same slot.
			SettingType settingType = this._settingType;
			int settingIndex = this._settingIndex;
			int conditionIndex = this._conditionIndex;

			DataManager dataManager = DataManager.GetInstance();
			// 条件未保存
			if (_isSaveCondition == false) {

				switch (settingType) {

				// 記録設定データ
				case SettingType.Logging:
					LoggingTriggerData loggingTriggerData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingTriggerData;
					// Trigger mode follows the same single/combined rule as the read side. A
					// non-Compare complex type returns without storing anything.
					if (_conditionIndex == -1) {
						loggingTriggerData.SimpleConditionData = triggerConditionCompareData;
					} else if (loggingTriggerData.ComplexType == ComplexType.Compare) {
						loggingTriggerData.ConditionCompareDataArray[conditionIndex] = triggerConditionCompareData;
					} else {
						return;
					}

					// The changed trigger data is assigned back to the setting so the setting
					// holds the update.
					dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingTriggerData = loggingTriggerData;

					break;

				// 報告設定データ
				case SettingType.Report:
					ReportTriggerData reportTriggerData = dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData;
					if (_conditionIndex == -1) {
						reportTriggerData.SimpleConditionData = triggerConditionCompareData;
					} else if (reportTriggerData.ComplexType == ComplexType.Compare) {
						reportTriggerData.ConditionCompareDataArray[conditionIndex] = triggerConditionCompareData;
					} else {
						return;
					}

					dataManager.SettingData.ReportSettingDataArray[settingIndex].ReportTriggerData = reportTriggerData;

					break;

				// 保存条件設定データ
				case SettingType.Event:

					break;

				// 延長保存条件設定データ
				case SettingType.ExEvent:

					break;
				}

			} else {
				// 条件保存の場合
				switch (_settingType) {
				// 記録設定データ
				case SettingType.Logging:
					// Save mode writes at _conditionIndex directly, with the same valid-slot
					// requirement as the read side.
					LoggingSaveData loggingSaveData = dataManager.SettingData.LoggingSettingDataArray[_settingIndex].LoggingSaveData;
					loggingSaveData.ConditionCompareDataArray[_conditionIndex] = triggerConditionCompareData;

					break;

				// 保存条件設定データ
				case SettingType.Event:
					EventSaveData eventSaveData = dataManager.SettingData.EventSettingDataArray[_settingIndex].EventSaveData;
					eventSaveData.ConditionCompareDataArray[_conditionIndex] = triggerConditionCompareData;

					break;

				// 延長保存条件設定データ
				case SettingType.ExEvent:
					EventSaveData exEventSaveData = dataManager.SettingData.ExEventSettingDataArray[_settingIndex].EventSettingData.EventSaveData;
					exEventSaveData.ConditionCompareDataArray[_conditionIndex] = triggerConditionCompareData;

					break;
				}
			}
		}


		/// <summary>
		/// ＜プロパティ＞設定タイプ
		/// </summary>
		public SettingType SettingType {
			set {
				// These setters are write-only and must be called before the form loads, because
				// Load reads all four values.
				_settingType = value;
			}
		}

		/// <summary>
		/// ＜プロパティ＞設定インデックス
		/// </summary>
		public int SettingIndex {
			set {
				_settingIndex = value;
			}
		}

		/// <summary>
		/// ＜プロパティ＞条件データインデックス
		/// </summary>
		public int ConditionIndex {
			set {
				// -1 selects the single condition. Any other value is a slot in the condition
				// array, and the title shows it plus 1.
				_conditionIndex = value;
			}
		}

		/// <summary>
		/// ＜プロパティ＞条件保存時フラグ
		/// </summary>
		public bool IsSaveCondition {
			set {
				// Setting this to true switches every read and write to the saved-condition data
				// and hides data collection.
				_isSaveCondition = value;
			}
		}
	}
}
