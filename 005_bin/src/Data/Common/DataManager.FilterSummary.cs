/*
 * Builds one display string for a filter's detail record from localized resource texts, choosing
 * the wording by the filter's type. Device filters are passed to the condition summary helper
 * along with the setting type and index. Date and time filters turn their numeric codes into texts
 * through lookup tables that are rebuilt on every call, taking the begin value from the first
 * entry of their range array and the end value from the second. Weekday filters join the names of
 * the selected days and, when week numbers are enabled, add them after a comma. A null record or
 * an unhandled filter type gives an empty string.
 */
using System.Text;
using System.Collections.Generic;


using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    public partial class DataManager
    {
        #region Method Detail Setting

        /// <summary>
        /// フィルタの詳細を表す文字列を取得します。
        /// </summary>
        /// <param name="filterDetailData">フィルタ詳細情報</param>
        /// <param name="settingType">設定情報種別</param>
        /// <param name="settingIndex">設定情報Index</param>
        /// <returns>フィルタ詳細文字列</returns>
        public static string GetFilterSummary(
            Data.Detail.FilterDetailData filterDetailData,
            SettingType settingType,
            int settingIndex)
        {
            // インスタンス取得
            DataManager manager = DataManager.GetInstance();

            // The single output buffer that every branch appends to. It stays empty when the
            // record is null or the type falls to the default case, and the method then returns an
            // empty string.
            StringBuilder detailsValueText = new StringBuilder();
            // A null record skips all formatting, so callers get an empty string rather than an
            // exception from reading its fields.
            if (filterDetailData != null)
            {
                // Each case reads only the fields that belong to its filter type. Fields that
                // belong to other types are ignored even when they hold values.
                switch (filterDetailData.FilterType)
                {
                    // Device filters read no date, time or weekday fields here; all of their text
                    // comes from the condition summary helper.
                    case FilterType.Device:
                        // The condition data, setting type and setting index are passed through
                        // unchanged. The helper's result is appended as it is, with no prefix,
                        // separator or format string around it.
                        detailsValueText.Append(
                            DataManager.GetConditionCountOrderSummary(
                            filterDetailData.ConditionData,
                            settingType,
                            settingIndex));
                        break;
                    // Date filters describe a month and day range. Both ends are turned into texts
                    // first, and then one format call puts them together.
                    case FilterType.Date:

                        // These empty initial values are always overwritten below. A code with no
                        // table entry throws instead of leaving the empty text in place.
                        string beginMonthValueText = "";
                        string endMonthValueText = "";
                        string beginDayValueText = "";
                        string endDayValueText = "";

                        // Month code table: key 0 is the None text, keys 1 to 12 are the months in
                        // calendar order, and key 127 is the Any text. SortedList.Add throws
                        // ArgumentException on a duplicate key, so any code added here must differ
                        // from the existing ones.
                        SortedList<sbyte, string> engMonthType = new SortedList<sbyte, string>();
                        engMonthType.Add(0, Resources.MonthTypeNoneText);
                        engMonthType.Add(1, Resources.MonthTypeJanuaryText);
                        engMonthType.Add(2, Resources.MonthTypeFebruaryText);
                        engMonthType.Add(3, Resources.MonthTypeMarchText);
                        engMonthType.Add(4, Resources.MonthTypeAprilText);
                        engMonthType.Add(5, Resources.MonthTypeMayText);
                        engMonthType.Add(6, Resources.MonthTypeJuneText);
                        engMonthType.Add(7, Resources.MonthTypeJulyText);
                        engMonthType.Add(8, Resources.MonthTypeAugustText);
                        engMonthType.Add(9, Resources.MonthTypeSeptemberText);
                        engMonthType.Add(10, Resources.MonthTypeOctoberText);
                        engMonthType.Add(11, Resources.MonthTypeNovemberText);
                        engMonthType.Add(12, Resources.MonthTypeDecemberText);
                        engMonthType.Add(127, Resources.MonthTypeAnyText);
                        // The stored month type is cast to sbyte to match the key type. Index 0 of
                        // the range array is the begin point and index 1 is the end point, so the
                        // array needs at least two entries. A code that is not in the table, such
                        // as 13, makes the indexer throw KeyNotFoundException rather than return a
                        // default.
                        beginMonthValueText = engMonthType[(sbyte)filterDetailData.DateRangeDataArray[0].MonthType];
                        // The end point uses the same lookup. For example, begin code 3 and end
                        // code 127 give the March text and the Any text.
                        endMonthValueText = engMonthType[(sbyte)filterDetailData.DateRangeDataArray[1].MonthType];

                        // Day code table: key 0 is None, keys 1 to 31 are the day numbers, key 32
                        // is the Last text and key 127 is Any. Nothing checks the day against the
                        // month, so day code 31 with month code 2 is printed as given.
                        SortedList<sbyte, string> engDayType = new SortedList<sbyte, string>();
                        engDayType.Add(0, Resources.DayTypeNoneText);
                        engDayType.Add(1, Resources.DayTypeDay01Text);
                        engDayType.Add(2, Resources.DayTypeDay02Text);
                        engDayType.Add(3, Resources.DayTypeDay03Text);
                        engDayType.Add(4, Resources.DayTypeDay04Text);
                        engDayType.Add(5, Resources.DayTypeDay05Text);
                        engDayType.Add(6, Resources.DayTypeDay06Text);
                        engDayType.Add(7, Resources.DayTypeDay07Text);
                        engDayType.Add(8, Resources.DayTypeDay08Text);
                        engDayType.Add(9, Resources.DayTypeDay09Text);
                        engDayType.Add(10, Resources.DayTypeDay10Text);
                        engDayType.Add(11, Resources.DayTypeDay11Text);
                        engDayType.Add(12, Resources.DayTypeDay12Text);
                        engDayType.Add(13, Resources.DayTypeDay13Text);
                        engDayType.Add(14, Resources.DayTypeDay14Text);
                        engDayType.Add(15, Resources.DayTypeDay15Text);
                        engDayType.Add(16, Resources.DayTypeDay16Text);
                        engDayType.Add(17, Resources.DayTypeDay17Text);
                        engDayType.Add(18, Resources.DayTypeDay18Text);
                        engDayType.Add(19, Resources.DayTypeDay19Text);
                        engDayType.Add(20, Resources.DayTypeDay20Text);
                        engDayType.Add(21, Resources.DayTypeDay21Text);
                        engDayType.Add(22, Resources.DayTypeDay22Text);
                        engDayType.Add(23, Resources.DayTypeDay23Text);
                        engDayType.Add(24, Resources.DayTypeDay24Text);
                        engDayType.Add(25, Resources.DayTypeDay25Text);
                        engDayType.Add(26, Resources.DayTypeDay26Text);
                        engDayType.Add(27, Resources.DayTypeDay27Text);
                        engDayType.Add(28, Resources.DayTypeDay28Text);
                        engDayType.Add(29, Resources.DayTypeDay29Text);
                        engDayType.Add(30, Resources.DayTypeDay30Text);
                        engDayType.Add(31, Resources.DayTypeDay31Text);
                        // The Last text is keyed one above the highest day number, so it cannot
                        // collide with any numbered day.
                        engDayType.Add(32, Resources.DayTypeLastText);
                        // 127 is the largest sbyte value. The month, day, hour and minute tables
                        // use it as the key for their Any text.
                        engDayType.Add(127, Resources.DayTypeAnyText);
                        // Begin and end day codes are looked up the same way as the months. They
                        // need the same two range entries and the same known codes.
                        beginDayValueText = engDayType[(sbyte)filterDetailData.DateRangeDataArray[0].DayType];
                        endDayValueText = engDayType[(sbyte)filterDetailData.DateRangeDataArray[1].DayType];

                        // The arguments are passed in the order begin month, begin day, end month,
                        // end day, and placeholders {0} to {3} in the resource follow that order.
                        // For example, codes (4,1) to (4,32) supply the April text, the Day01
                        // text, the April text and the Last text.
                        detailsValueText.Append(
                            string.Format(
                            Resources.FilterDetailDataDateRangeFormat,
                                beginMonthValueText,
                                beginDayValueText,
                                endMonthValueText,
                                endDayValueText));
                        break;
                    // Time filters describe an hour, minute and second range read from the time
                    // range array. Index 0 is the begin point and index 1 is the end point, so
                    // that array also needs at least two entries.
                    case FilterType.Time:

                        string beginHourValueText = "";
                        string endHourValueText = "";
                        string beginMinuteValueText = "";
                        string endMinuteValueText = "";
                        string beginSecondValueText = "";
                        string endSecondValueText = "";

                        // Hour table: key -1 is None, keys 0 to 23 are the hours and key 127 is
                        // Any. None uses -1 here, not 0 as in the date tables, because 0 is a real
                        // hour.
                        SortedList<sbyte, string> engHourType = new SortedList<sbyte, string>();
                        engHourType.Add(-1, Resources.HourTypeNoneText);
                        engHourType.Add(0, Resources.HourTypeHour00Text);
                        engHourType.Add(1, Resources.HourTypeHour01Text);
                        engHourType.Add(2, Resources.HourTypeHour02Text);
                        engHourType.Add(3, Resources.HourTypeHour03Text);
                        engHourType.Add(4, Resources.HourTypeHour04Text);
                        engHourType.Add(5, Resources.HourTypeHour05Text);
                        engHourType.Add(6, Resources.HourTypeHour06Text);
                        engHourType.Add(7, Resources.HourTypeHour07Text);
                        engHourType.Add(8, Resources.HourTypeHour08Text);
                        engHourType.Add(9, Resources.HourTypeHour09Text);
                        engHourType.Add(10, Resources.HourTypeHour10Text);
                        engHourType.Add(11, Resources.HourTypeHour11Text);
                        engHourType.Add(12, Resources.HourTypeHour12Text);
                        engHourType.Add(13, Resources.HourTypeHour13Text);
                        engHourType.Add(14, Resources.HourTypeHour14Text);
                        engHourType.Add(15, Resources.HourTypeHour15Text);
                        engHourType.Add(16, Resources.HourTypeHour16Text);
                        engHourType.Add(17, Resources.HourTypeHour17Text);
                        engHourType.Add(18, Resources.HourTypeHour18Text);
                        engHourType.Add(19, Resources.HourTypeHour19Text);
                        engHourType.Add(20, Resources.HourTypeHour20Text);
                        engHourType.Add(21, Resources.HourTypeHour21Text);
                        engHourType.Add(22, Resources.HourTypeHour22Text);
                        engHourType.Add(23, Resources.HourTypeHour23Text);
                        engHourType.Add(127, Resources.HourTypeAnyText);
                        // Any hour code outside the table, such as 24, makes the indexer throw
                        // KeyNotFoundException, and then no text is returned.
                        beginHourValueText = engHourType[(sbyte)filterDetailData.TimeRangeDataArray[0].HourType];
                        endHourValueText = engHourType[(sbyte)filterDetailData.TimeRangeDataArray[1].HourType];

                        // The minute table follows the hour table: keys 0 to 59 lie between the -1
                        // key for None and the 127 key for Any.
                        SortedList<sbyte, string> engMinuteType = new SortedList<sbyte, string>();
                        engMinuteType.Add(-1, Resources.MinuteTypeNoneText);
                        engMinuteType.Add(0, Resources.MinuteTypeMinute00Text);
                        engMinuteType.Add(1, Resources.MinuteTypeMinute01Text);
                        engMinuteType.Add(2, Resources.MinuteTypeMinute02Text);
                        engMinuteType.Add(3, Resources.MinuteTypeMinute03Text);
                        engMinuteType.Add(4, Resources.MinuteTypeMinute04Text);
                        engMinuteType.Add(5, Resources.MinuteTypeMinute05Text);
                        engMinuteType.Add(6, Resources.MinuteTypeMinute06Text);
                        engMinuteType.Add(7, Resources.MinuteTypeMinute07Text);
                        engMinuteType.Add(8, Resources.MinuteTypeMinute08Text);
                        engMinuteType.Add(9, Resources.MinuteTypeMinute09Text);
                        engMinuteType.Add(10, Resources.MinuteTypeMinute10Text);
                        engMinuteType.Add(11, Resources.MinuteTypeMinute11Text);
                        engMinuteType.Add(12, Resources.MinuteTypeMinute12Text);
                        engMinuteType.Add(13, Resources.MinuteTypeMinute13Text);
                        engMinuteType.Add(14, Resources.MinuteTypeMinute14Text);
                        engMinuteType.Add(15, Resources.MinuteTypeMinute15Text);
                        engMinuteType.Add(16, Resources.MinuteTypeMinute16Text);
                        engMinuteType.Add(17, Resources.MinuteTypeMinute17Text);
                        engMinuteType.Add(18, Resources.MinuteTypeMinute18Text);
                        engMinuteType.Add(19, Resources.MinuteTypeMinute19Text);
                        engMinuteType.Add(20, Resources.MinuteTypeMinute20Text);
                        engMinuteType.Add(21, Resources.MinuteTypeMinute21Text);
                        engMinuteType.Add(22, Resources.MinuteTypeMinute22Text);
                        engMinuteType.Add(23, Resources.MinuteTypeMinute23Text);
                        engMinuteType.Add(24, Resources.MinuteTypeMinute24Text);
                        engMinuteType.Add(25, Resources.MinuteTypeMinute25Text);
                        engMinuteType.Add(26, Resources.MinuteTypeMinute26Text);
                        engMinuteType.Add(27, Resources.MinuteTypeMinute27Text);
                        engMinuteType.Add(28, Resources.MinuteTypeMinute28Text);
                        engMinuteType.Add(29, Resources.MinuteTypeMinute29Text);
                        engMinuteType.Add(30, Resources.MinuteTypeMinute30Text);
                        engMinuteType.Add(31, Resources.MinuteTypeMinute31Text);
                        engMinuteType.Add(32, Resources.MinuteTypeMinute32Text);
                        engMinuteType.Add(33, Resources.MinuteTypeMinute33Text);
                        engMinuteType.Add(34, Resources.MinuteTypeMinute34Text);
                        engMinuteType.Add(35, Resources.MinuteTypeMinute35Text);
                        engMinuteType.Add(36, Resources.MinuteTypeMinute36Text);
                        engMinuteType.Add(37, Resources.MinuteTypeMinute37Text);
                        engMinuteType.Add(38, Resources.MinuteTypeMinute38Text);
                        engMinuteType.Add(39, Resources.MinuteTypeMinute39Text);
                        engMinuteType.Add(40, Resources.MinuteTypeMinute40Text);
                        engMinuteType.Add(41, Resources.MinuteTypeMinute41Text);
                        engMinuteType.Add(42, Resources.MinuteTypeMinute42Text);
                        engMinuteType.Add(43, Resources.MinuteTypeMinute43Text);
                        engMinuteType.Add(44, Resources.MinuteTypeMinute44Text);
                        engMinuteType.Add(45, Resources.MinuteTypeMinute45Text);
                        engMinuteType.Add(46, Resources.MinuteTypeMinute46Text);
                        engMinuteType.Add(47, Resources.MinuteTypeMinute47Text);
                        engMinuteType.Add(48, Resources.MinuteTypeMinute48Text);
                        engMinuteType.Add(49, Resources.MinuteTypeMinute49Text);
                        engMinuteType.Add(50, Resources.MinuteTypeMinute50Text);
                        engMinuteType.Add(51, Resources.MinuteTypeMinute51Text);
                        engMinuteType.Add(52, Resources.MinuteTypeMinute52Text);
                        engMinuteType.Add(53, Resources.MinuteTypeMinute53Text);
                        engMinuteType.Add(54, Resources.MinuteTypeMinute54Text);
                        engMinuteType.Add(55, Resources.MinuteTypeMinute55Text);
                        engMinuteType.Add(56, Resources.MinuteTypeMinute56Text);
                        engMinuteType.Add(57, Resources.MinuteTypeMinute57Text);
                        engMinuteType.Add(58, Resources.MinuteTypeMinute58Text);
                        engMinuteType.Add(59, Resources.MinuteTypeMinute59Text);
                        engMinuteType.Add(127, Resources.MinuteTypeAnyText);
                        // Begin and end minute codes are cast to sbyte and looked up in the same
                        // way as the hours.
                        beginMinuteValueText = engMinuteType[(sbyte)filterDetailData.TimeRangeDataArray[0].MinuteType];
                        endMinuteValueText = engMinuteType[(sbyte)filterDetailData.TimeRangeDataArray[1].MinuteType];

                        // Second table: key -1 is None and keys 0 to 59 are the seconds, 61 keys
                        // in all. It has no 127 key, so these 61 codes are the only second codes
                        // that resolve.
                        SortedList<sbyte, string> engSecondType = new SortedList<sbyte, string>();
                        engSecondType.Add(-1, Resources.SecondTypeNoneText);
                        engSecondType.Add(0, Resources.SecondTypeSecond00Text);
                        engSecondType.Add(1, Resources.SecondTypeSecond01Text);
                        engSecondType.Add(2, Resources.SecondTypeSecond02Text);
                        engSecondType.Add(3, Resources.SecondTypeSecond03Text);
                        engSecondType.Add(4, Resources.SecondTypeSecond04Text);
                        engSecondType.Add(5, Resources.SecondTypeSecond05Text);
                        engSecondType.Add(6, Resources.SecondTypeSecond06Text);
                        engSecondType.Add(7, Resources.SecondTypeSecond07Text);
                        engSecondType.Add(8, Resources.SecondTypeSecond08Text);
                        engSecondType.Add(9, Resources.SecondTypeSecond09Text);
                        engSecondType.Add(10, Resources.SecondTypeSecond10Text);
                        engSecondType.Add(11, Resources.SecondTypeSecond11Text);
                        engSecondType.Add(12, Resources.SecondTypeSecond12Text);
                        engSecondType.Add(13, Resources.SecondTypeSecond13Text);
                        engSecondType.Add(14, Resources.SecondTypeSecond14Text);
                        engSecondType.Add(15, Resources.SecondTypeSecond15Text);
                        engSecondType.Add(16, Resources.SecondTypeSecond16Text);
                        engSecondType.Add(17, Resources.SecondTypeSecond17Text);
                        engSecondType.Add(18, Resources.SecondTypeSecond18Text);
                        engSecondType.Add(19, Resources.SecondTypeSecond19Text);
                        engSecondType.Add(20, Resources.SecondTypeSecond20Text);
                        engSecondType.Add(21, Resources.SecondTypeSecond21Text);
                        engSecondType.Add(22, Resources.SecondTypeSecond22Text);
                        engSecondType.Add(23, Resources.SecondTypeSecond23Text);
                        engSecondType.Add(24, Resources.SecondTypeSecond24Text);
                        engSecondType.Add(25, Resources.SecondTypeSecond25Text);
                        engSecondType.Add(26, Resources.SecondTypeSecond26Text);
                        engSecondType.Add(27, Resources.SecondTypeSecond27Text);
                        engSecondType.Add(28, Resources.SecondTypeSecond28Text);
                        engSecondType.Add(29, Resources.SecondTypeSecond29Text);
                        engSecondType.Add(30, Resources.SecondTypeSecond30Text);
                        engSecondType.Add(31, Resources.SecondTypeSecond31Text);
                        engSecondType.Add(32, Resources.SecondTypeSecond32Text);
                        engSecondType.Add(33, Resources.SecondTypeSecond33Text);
                        engSecondType.Add(34, Resources.SecondTypeSecond34Text);
                        engSecondType.Add(35, Resources.SecondTypeSecond35Text);
                        engSecondType.Add(36, Resources.SecondTypeSecond36Text);
                        engSecondType.Add(37, Resources.SecondTypeSecond37Text);
                        engSecondType.Add(38, Resources.SecondTypeSecond38Text);
                        engSecondType.Add(39, Resources.SecondTypeSecond39Text);
                        engSecondType.Add(40, Resources.SecondTypeSecond40Text);
                        engSecondType.Add(41, Resources.SecondTypeSecond41Text);
                        engSecondType.Add(42, Resources.SecondTypeSecond42Text);
                        engSecondType.Add(43, Resources.SecondTypeSecond43Text);
                        engSecondType.Add(44, Resources.SecondTypeSecond44Text);
                        engSecondType.Add(45, Resources.SecondTypeSecond45Text);
                        engSecondType.Add(46, Resources.SecondTypeSecond46Text);
                        engSecondType.Add(47, Resources.SecondTypeSecond47Text);
                        engSecondType.Add(48, Resources.SecondTypeSecond48Text);
                        engSecondType.Add(49, Resources.SecondTypeSecond49Text);
                        engSecondType.Add(50, Resources.SecondTypeSecond50Text);
                        engSecondType.Add(51, Resources.SecondTypeSecond51Text);
                        engSecondType.Add(52, Resources.SecondTypeSecond52Text);
                        engSecondType.Add(53, Resources.SecondTypeSecond53Text);
                        engSecondType.Add(54, Resources.SecondTypeSecond54Text);
                        engSecondType.Add(55, Resources.SecondTypeSecond55Text);
                        engSecondType.Add(56, Resources.SecondTypeSecond56Text);
                        engSecondType.Add(57, Resources.SecondTypeSecond57Text);
                        engSecondType.Add(58, Resources.SecondTypeSecond58Text);
                        engSecondType.Add(59, Resources.SecondTypeSecond59Text);
                        // Begin and end second codes come from the same two range entries as the
                        // hours and minutes.
                        beginSecondValueText = engSecondType[(sbyte)filterDetailData.TimeRangeDataArray[0].SecondType];
                        endSecondValueText = engSecondType[(sbyte)filterDetailData.TimeRangeDataArray[1].SecondType];

                        // Six arguments are passed: begin hour, minute and second, then end hour,
                        // minute and second. For example, begin (9,0,0) and end (17,30,-1) supply
                        // the Hour09, Minute00 and Second00 texts, then Hour17, Minute30 and the
                        // seconds None text.
                        detailsValueText.Append(
                            string.Format(
                            Resources.FilterDetailDataTimeRangeFormat,
                                beginHourValueText,
                                beginMinuteValueText,
                                beginSecondValueText,
                                endHourValueText,
                                endMinuteValueText,
                                endSecondValueText));
                        break;
                    // Week filters combine a weekday selection with an optional week-of-month
                    // selection. Both parts are written into the same buffer.
                    case FilterType.Week:

                        //曜日指定
                        List<string> weekdayList = new List<string>();
                        // The flags are tested from Sunday to Saturday, so the names always appear
                        // in that order, whatever order the flags were set in.
                        if (filterDetailData.BSunday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataSundayText);
                        }
                        if (filterDetailData.BMonday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataMondayText);
                        }
                        if (filterDetailData.BTuesday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataTuesdayText);
                        }
                        if (filterDetailData.BWednesday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataWednesdayText);
                        }
                        if (filterDetailData.BThursday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataThursdayText);
                        }
                        if (filterDetailData.BFriday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataFridayText);
                        }
                        if (filterDetailData.BSaturday)
                        {
                            weekdayList.Add(Resources.FilterDetailDataSaturdayText);
                        }

                        // The selected names are joined into one comma-separated text for the
                        // weekday format.
                        StringBuilder weekdaySb = new StringBuilder();
                        if (weekdayList.Count > 0)
                        {
                            foreach (string weekdayString in weekdayList)
                            {
                                // A comma goes before every name except the first, which is found
                                // by checking whether the builder is still empty. For example,
                                // Monday and Wednesday give "MondayText,WednesdayText" with no
                                // trailing comma. If a day text resource were empty, the next name
                                // would also get no comma.
                                if (!string.IsNullOrEmpty(weekdaySb.ToString()))
                                {
                                    weekdaySb.Append(",");
                                }
                                weekdaySb.Append(weekdayString);
                            }
                        }
                        else
                        {
                            // With no day flag set, the WeekdayNone text is used instead, so the
                            // format below always gets a value.
                            weekdaySb.Append(Resources.FilterDetailDataWeekdayNone);
                        }

                        // The weekday part is always written for this filter type, even when no
                        // day is selected.
                        detailsValueText.Append(
                            string.Format(
                            Resources.FilterDetailDataWeekdayFormat,
                            weekdaySb.ToString()));

                        //N週目指定
                        if (filterDetailData.BWeek)
                        {
                            // This list is built only when BWeek is set. With BWeek false the
                            // separate week flags are ignored and the output holds only the
                            // weekday part.
                            List<string> weekNList = new List<string>();
                            if (filterDetailData.BWeek1)
                            {
                                weekNList.Add(Resources.FilterDetailDataWeek1Text);
                            }
                            if (filterDetailData.BWeek2)
                            {
                                weekNList.Add(Resources.FilterDetailDataWeek2Text);
                            }
                            if (filterDetailData.BWeek3)
                            {
                                weekNList.Add(Resources.FilterDetailDataWeek3Text);
                            }
                            if (filterDetailData.BWeek4)
                            {
                                weekNList.Add(Resources.FilterDetailDataWeek4Text);
                            }
                            if (filterDetailData.BWeek5)
                            {
                                weekNList.Add(Resources.FilterDetailDataWeek5Text);
                            }

                            // Week texts are joined like the day names, in week 1 to 5 order. When
                            // BWeek is set but no week flag is, the WeekNone text is used instead.
                            StringBuilder weekNSb = new StringBuilder();
                            if (weekNList.Count > 0)
                            {
                                foreach (string weekString in weekNList)
                                {
                                    if (!string.IsNullOrEmpty(weekNSb.ToString()))
                                    {
                                        weekNSb.Append(",");
                                    }
                                    weekNSb.Append(weekString);
                                }
                            }
                            else
                            {
                                weekNSb.Append(Resources.FilterDetailDataWeekNone);
                            }
                            // This comma separates the week part from the weekday part. The buffer
                            // normally already holds text here, because the weekday format was
                            // just appended.
                            if (!string.IsNullOrEmpty(detailsValueText.ToString()))
                            {
                                detailsValueText.Append(",");
                            }
                            // For example, Friday with weeks 1 and 3 gives the weekday format
                            // filled with FridayText, then a comma, then the week format filled
                            // with "Week1Text,Week3Text".
                            detailsValueText.Append(
                                string.Format(
                                Resources.FilterDetailDataWeekFormat,
                                weekNSb.ToString()));
                        }
                        break;
                    // Any other filter type adds nothing, so the method returns an empty string
                    // for it.
                    default:
                        break;
                }
            }
            // Returns the built text as it is, with no trimming or other changes; it is empty for
            // a null record or an unhandled type.
            return detailsValueText.ToString();
        }
        #endregion
    }
}
