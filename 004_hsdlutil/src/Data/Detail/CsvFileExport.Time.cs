/*
 * Builds the CSV rows for the time-synchronisation settings in target.SystemSettingData.TimeData
 * as an ordered list of key/value pairs, one two-element string array per row. CreateTime always
 * writes SYNCTYPE first. Only when the synchronisation type is Sntp does it go on to write the
 * server address, time zone, daylight-saving flag, the optional summer-time start and end rule,
 * and the sync timing rows. Enum values are mapped to fixed text codes by switch statements, and
 * encoded times are split into hours and minutes by dividing by 60 and subtracting 24. A value
 * outside the expected set is passed to the shared DataManager instance as an AssertInfo and
 * written as an empty string, so the export carries on instead of stopping.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CSVファイル出力編集用
    /// </summary>
    public partial class CsvFileExport
    {
        /// <summary>
        /// 時刻設定データ生成
        /// </summary>
        private string[][] CreateTime()
        {
            // Rows collect here in the order they are added, and the returned array keeps that
            // order, so moving or inserting a block below changes where its rows land in the
            // output.
            List<string[]> _Array = new List<string[]>();
            // Each row gets a new two-element array before it is filled: the list stores
            // references, so refilling one array for two rows would make both rows show the last
            // key and value written.
            string[] _Value = null;

            // Every value written below is read from this one TimeData object.
            TimeData _TimeData = target.SystemSettingData.TimeData;

            _Value = new string[2];
            // SYNCTYPE is the one row written for every configuration. Cpu maps to PLC and Sntp
            // maps to SNTP.
            _Value[0] = "SYNCTYPE";
            switch((int)_TimeData.SynchronousType)
            {
                case (int)SynchronousType.Cpu:
                    _Value[1] = "PLC";
                    break;
                case (int)SynchronousType.Sntp:
                    _Value[1] = "SNTP";
                    break;
                default:
                    // Every AssertInfo in this method is built from the class name, the method
                    // name, an empty third argument and a message naming the field that failed. It
                    // is handed to the DataManager instance, and the row is still added with an
                    // empty value.
                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "SynchronousType error.");
                    DataManager.GetInstance().AddAssertInfo(_Info);
                    _Value[1] = "";
                    break;
            }
            // Added before any other row, so the returned array always starts with SYNCTYPE, even
            // when the type was unrecognised.
            _Array.Add(_Value);

            // All remaining rows depend on SNTP, so for any other synchronisation type the method
            // returns the single SYNCTYPE row.
            if (_TimeData.SynchronousType == SynchronousType.Sntp)
            {
                _Value = new string[2];
                _Value[0] = "SNTPADRS";
                if (_TimeData.SynchronousType == SynchronousType.Sntp)
                {
                    // The value is the result of TrimIpAddress on the string form of the SNTP
                    // server address. No other check is made on it here.
                    string _Work = TrimIpAddress(_TimeData.SntpAddress.StrIpAddress);
                    _Value[1] = _Work;
                }
                else
                {
					_Value[1] = "";
                }
                _Array.Add(_Value);

                // The time zone row is written for every SNTP setup, whether or not summer time is
                // on.
                _Value = new string[2];
                _Value[0] = "SNTPTIMEZONE";
                if (_TimeData.SynchronousType == SynchronousType.Sntp)
                {
                    // TimeZoneType holds the offset as whole minutes shifted up by 24 hours. The
                    // hour part is value / 60 - 24 and the minute part is value % 60, so a value
                    // of 1980 gives 33 - 24 = 9 hours and 0 minutes.
                    int _Hour = (int)_TimeData.TimeZoneType / 60;
                    int _Minute = (int)_TimeData.TimeZoneType % 60;
                    _Hour = _Hour - 24;
					// The custom format has positive, negative and zero sections, so a sign is
					// always printed. 9 hours gives +09:00, a value of 1140 gives 19 - 24 = -5 and
					// -05:00, and a value of 1440 gives 0 hours and +00:00.
					_Value[1] = string.Format("{0:+00;-00;+00}:{1:d2}", _Hour, _Minute);
                }
                else
                {
					_Value[1] = "";
                }
                _Array.Add(_Value);

                _Value = new string[2];
                // SNTPDST is written for every SNTP setup as YES or NO from BSummerTime, even when
                // no rule rows follow it.
                _Value[0] = "SNTPDST";
                if (_TimeData.SynchronousType == SynchronousType.Sntp)
                {
                    if (_TimeData.BSummerTime==true)
                    {
                        _Value[1] = "YES";
                    }
                    else
                    {
                        _Value[1] = "NO";
                    }
                }
				else
				{
					_Value[1] = "";
				}
				_Array.Add(_Value);

                // The start and end rule rows appear only when summer time is on. With it off, the
                // row after SNTPDST is SNTPTIMING.
                if (_TimeData.BSummerTime == true)
                {
                    _Value = new string[2];
                    _Value[0] = "SNTPS_MONTH";
                    // Declared at this level because the same variable is reused later for the end
                    // month of the rule.
                    MonthType _Month;
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.BSummerTime == true)
                    {
                        // Index 0 of the week or date array holds the start of the rule and index
                        // 1 holds its end. Any SummerTimeType other than Week reads the month from
                        // the date array.
                        if (_TimeData.SummerTimeType == SummerTimeType.Week)
                        {
                            _Month = _TimeData.WeekSpecifyDataArray[0].MonthType;
                        }
                        else
                        {
                            _Month = _TimeData.DateSpecifyDataArray[0].MonthType;
                        }

                        // Each month maps to a three-letter upper-case code. A value outside
                        // January to December is reported and written as empty.
                        switch ((int)_Month)
                        {
                            case (int)MonthType.January:
                                _Value[1] = "JAN";
                                break;
                            case (int)MonthType.February:
                                _Value[1] = "FEB";
                                break;
                            case (int)MonthType.March:
                                _Value[1] = "MAR";
                                break;
                            case (int)MonthType.April:
                                _Value[1] = "APR";
                                break;
                            case (int)MonthType.May:
                                _Value[1] = "MAY";
                                break;
                            case (int)MonthType.June:
                                _Value[1] = "JUN";
                                break;
                            case (int)MonthType.July:
                                _Value[1] = "JUL";
                                break;
                            case (int)MonthType.August:
                                _Value[1] = "AUG";
                                break;
                            case (int)MonthType.September:
                                _Value[1] = "SEP";
                                break;
                            case (int)MonthType.October:
                                _Value[1] = "OCT";
                                break;
                            case (int)MonthType.November:
                                _Value[1] = "NOV";
                                break;
                            case (int)MonthType.December:
                                _Value[1] = "DEC";
                                break;
                            default:
                                AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "MonthType error.");
                                DataManager.GetInstance().AddAssertInfo(_Info);
                                _Value[1] = "";
                                break;
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    // SNTPS_TYPE names the kind of rule that follows. WEEK is followed by the
                    // week-number and weekday rows, and DATE is followed by a day-of-month row.
                    _Value[0] = "SNTPS_TYPE";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.BSummerTime == true)
                    {
                        switch ((int)_TimeData.SummerTimeType)
                        {
                            case (int)SummerTimeType.Week:
                                _Value[1] = "WEEK";
                                break;
                            case (int)SummerTimeType.Date:
                                _Value[1] = "DATE";
                                break;
                            default:
                                // A SummerTimeType outside Week and Date is reported here. The
                                // week rows and the day row below are then both skipped, because
                                // neither of their type checks matches.
                                AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "SummerTimeType error.");
                                DataManager.GetInstance().AddAssertInfo(_Info);
                                _Value[1] = "";
                                break;
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);


                    // Week rules add SNTPS_WEEKNUM and SNTPS_DAYWEEK. Date rules add SNTPS_DAY
                    // instead in the next block, so exactly one of the two groups appears for a
                    // valid type.
                    if (_TimeData.SummerTimeType == SummerTimeType.Week)
                    {
                        _Value = new string[2];
                        _Value[0] = "SNTPS_WEEKNUM";
                        if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                            _TimeData.BSummerTime == true &&
                            _TimeData.SummerTimeType == SummerTimeType.Week)
                        {
                            // The week ordinal becomes 1 to 4, and Last becomes LAST. Any other
                            // value is reported and left empty.
                            switch ((int)_TimeData.WeekSpecifyDataArray[0].WeekType)
                            {
                                case (int)WeekType.First:
                                    _Value[1] = "1";
                                    break;
                                case (int)WeekType.Second:
                                    _Value[1] = "2";
                                    break;
                                case (int)WeekType.Third:
                                    _Value[1] = "3";
                                    break;
                                case (int)WeekType.Fourth:
                                    _Value[1] = "4";
                                    break;
                                case (int)WeekType.Last:
                                    _Value[1] = "LAST";
                                    break;
                                default:
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "WeekSpecifyDataArray[0].WeekType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                    break;
                            }
                        }
						else
						{
							_Value[1] = "";
						}
						_Array.Add(_Value);

                        _Value = new string[2];
                        _Value[0] = "SNTPS_DAYWEEK";
                        if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                            _TimeData.BSummerTime == true &&
                            _TimeData.SummerTimeType == SummerTimeType.Week)
                        {
                            // Weekdays map to three-letter codes from SUN to SAT. An unknown value
                            // is reported and left empty.
                            switch ((int)_TimeData.WeekSpecifyDataArray[0].WeekdayType)
                            {
                                case (int)WeekdayType.Sunday:
                                    _Value[1] = "SUN";
                                    break;
                                case (int)WeekdayType.Monday:
                                    _Value[1] = "MON";
                                    break;
                                case (int)WeekdayType.Tuesday:
                                    _Value[1] = "TUE";
                                    break;
                                case (int)WeekdayType.Wednesday:
                                    _Value[1] = "WED";
                                    break;
                                case (int)WeekdayType.Thursday:
                                    _Value[1] = "THU";
                                    break;
                                case (int)WeekdayType.Friday:
                                    _Value[1] = "FRI";
                                    break;
                                case (int)WeekdayType.Saturday:
                                    _Value[1] = "SAT";
                                    break;
                                default:
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "WeekSpecifyDataArray[0].WeekdayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                    break;
                            }
                        }
						else
						{
							_Value[1] = "";
						}
						_Array.Add(_Value);
                    }

                    if (_TimeData.SummerTimeType == SummerTimeType.Date)
                    {
                        _Value = new string[2];
                        _Value[0] = "SNTPS_DAY";
                        if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                            _TimeData.BSummerTime == true &&
                            _TimeData.SummerTimeType == SummerTimeType.Date)
                        {
                            // The DayType value is used directly as the day of the month. It is
                            // checked against the length of the month stored at the same index of
                            // the date array.
                            int _Day = (int)_TimeData.DateSpecifyDataArray[0].DayType;
                            int _TimeMonth = (int)_TimeData.DateSpecifyDataArray[0].MonthType;
                            // February accepts 1 to 28 only. A value in range is written as its
                            // number. If it is out of range, DayType.Last gives LAST, and anything
                            // else is reported and left empty.
                            if (_TimeMonth == (int)MonthType.February)
                            {
                                if (_Day >= 1 && _Day <= 28)
                                {
                                    _Value[1] = _Day.ToString();
                                }
                                else if (_TimeData.DateSpecifyDataArray[0].DayType == DayType.Last)
                                {
                                    _Value[1] = "LAST";
                                }
                                else
                                {
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[0].DayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                }
                            }
                            else if (_TimeMonth == (int)MonthType.April
                                 || _TimeMonth == (int)MonthType.June
                                 || _TimeMonth == (int)MonthType.September
                                 || _TimeMonth == (int)MonthType.November)
                            {
                                // April, June, September and November accept 1 to 30. For example,
                                // April with DayType 31 is neither in range nor Last, so it is
                                // reported and written as empty.
                                if (_Day >= 1 && _Day <= 30)
                                {
                                    _Value[1] = _Day.ToString();
                                }
                                else if (_TimeData.DateSpecifyDataArray[0].DayType == DayType.Last)
                                {
                                    _Value[1] = "LAST";
                                }
                                else
                                {
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[0].DayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                }
                            }
                            else
                            {
                                // Every other month accepts 1 to 31, and so does any unrecognised
                                // month value. For example, March with DayType 31 writes 31.
                                if (_Day >= 1 && _Day <= 31)
                                {
                                    _Value[1] = _Day.ToString();
                                }
                                else if (_TimeData.DateSpecifyDataArray[0].DayType == DayType.Last)
                                {
                                    _Value[1] = "LAST";
                                }
                                else
                                {
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[0].DayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                }
                            }
                        }
                        else
                        {
                            _Value[1] = "";
                        }
                        _Array.Add(_Value);
                    }

					_Value = new string[2];
					_Value[0] = "SNTPS_HOUR";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.BSummerTime == true)
                    {
                        // _Time starts at zero, and zero counts as no time set, which is reported
                        // and written as empty.
                        TimeType _Time = (TimeType)0;
                        if (_TimeData.SummerTimeType == SummerTimeType.Date)
                        {
                            // Date rules take the start time from the date array, and every other
                            // type takes it from the week array.
                            _Time = _TimeData.DateSpecifyDataArray[0].TimeType;
                        }
                        else
                        {
                            _Time = _TimeData.WeekSpecifyDataArray[0].TimeType;
                        }

                        if (_Time != 0)
                        {
                            // TimeType uses the same offset as the time zone: the hour is value /
                            // 60 - 24, padded to two digits with no sign. For example, 1560 gives
                            // 26 - 24 = 2 and is written as 02. Any minutes in the value are
                            // dropped by the integer division.
                            _Value[1] = string.Format("{0:d2}", (int)_Time / 60 - 24);
                        }
                        else
                        {
                            AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[0].TimeType error.");
                            DataManager.GetInstance().AddAssertInfo(_Info);
                            _Value[1] = "";
                        }
                    }
                    else
                    {
                        _Value[1] = "";
                    }
					_Array.Add(_Value);

                    _Value = new string[2];
                    // The end of the rule repeats the start rows in the same order from index 1 of
                    // the same array: month, type, week rows or day row, then hour.
                    _Value[0] = "SNTPE_MONTH";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.BSummerTime == true)
                    {
                        if (_TimeData.SummerTimeType == SummerTimeType.Week)
                        {
                            // The end month is read from index 1 of the array chosen by the same
                            // Week test as the start month.
                            _Month = _TimeData.WeekSpecifyDataArray[1].MonthType;
                        }
                        else
                        {
                            _Month = _TimeData.DateSpecifyDataArray[1].MonthType;
                        }

                        // The same month code table as the start month. An unknown value is
                        // reported and left empty.
                        switch ((int)_Month)
                        {
                            case (int)MonthType.January:
                                _Value[1] = "JAN";
                                break;
                            case (int)MonthType.February:
                                _Value[1] = "FEB";
                                break;
                            case (int)MonthType.March:
                                _Value[1] = "MAR";
                                break;
                            case (int)MonthType.April:
                                _Value[1] = "APR";
                                break;
                            case (int)MonthType.May:
                                _Value[1] = "MAY";
                                break;
                            case (int)MonthType.June:
                                _Value[1] = "JUN";
                                break;
                            case (int)MonthType.July:
                                _Value[1] = "JUL";
                                break;
                            case (int)MonthType.August:
                                _Value[1] = "AUG";
                                break;
                            case (int)MonthType.September:
                                _Value[1] = "SEP";
                                break;
                            case (int)MonthType.October:
                                _Value[1] = "OCT";
                                break;
                            case (int)MonthType.November:
                                _Value[1] = "NOV";
                                break;
                            case (int)MonthType.December:
                                _Value[1] = "DEC";
                                break;
                            default:
                                AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[1].MonthType error.");
                                DataManager.GetInstance().AddAssertInfo(_Info);
                                _Value[1] = "";
                                break;
                        }
                    }
                    else
                    {
                        _Value[1] = "";
                    }
					_Array.Add(_Value);

                    _Value = new string[2];
                    // SNTPE_TYPE reads the same SummerTimeType as SNTPS_TYPE, so the start and end
                    // rows always name the same rule kind.
                    _Value[0] = "SNTPE_TYPE";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.BSummerTime == true)
                    {
                        switch ((int)_TimeData.SummerTimeType)
                        {
                            case (int)SummerTimeType.Week:
                                _Value[1] = "WEEK";
                                break;
                            case (int)SummerTimeType.Date:
                                _Value[1] = "DATE";
                                break;
                            default:
                                AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "SummerTimeType error.");
                                DataManager.GetInstance().AddAssertInfo(_Info);
                                _Value[1] = "";
                                break;
                        }
                    }
                    else
                    {
                        _Value[1] = "";
                    }
					_Array.Add(_Value);

                    if (_TimeData.SummerTimeType == SummerTimeType.Week)
                    {
                        _Value = new string[2];
                        _Value[0] = "SNTPE_WEEKNUM";
                        if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                            _TimeData.BSummerTime == true &&
                            _TimeData.SummerTimeType == SummerTimeType.Week)
                        {
                            // The end week ordinal uses the same mapping as the start one: 1 to 4
                            // or LAST, read from index 1.
                            switch ((int)_TimeData.WeekSpecifyDataArray[1].WeekType)
                            {
                                case (int)WeekType.First:
                                    _Value[1] = "1";
                                    break;
                                case (int)WeekType.Second:
                                    _Value[1] = "2";
                                    break;
                                case (int)WeekType.Third:
                                    _Value[1] = "3";
                                    break;
                                case (int)WeekType.Fourth:
                                    _Value[1] = "4";
                                    break;
                                case (int)WeekType.Last:
                                    _Value[1] = "LAST";
                                    break;
                                default:
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "WeekSpecifyDataArray[1].WeekType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                    break;
                            }
                        }
                        else
                        {
                            _Value[1] = "";
                        }
						_Array.Add(_Value);

                        _Value = new string[2];
                        _Value[0] = "SNTPE_DAYWEEK";
                        if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                            _TimeData.BSummerTime == true &&
                            _TimeData.SummerTimeType == SummerTimeType.Week)
                        {
                            // The end weekday uses the same SUN to SAT codes as the start, read
                            // from index 1.
                            switch ((int)_TimeData.WeekSpecifyDataArray[1].WeekdayType)
                            {
                                case (int)WeekdayType.Sunday:
                                    _Value[1] = "SUN";
                                    break;
                                case (int)WeekdayType.Monday:
                                    _Value[1] = "MON";
                                    break;
                                case (int)WeekdayType.Tuesday:
                                    _Value[1] = "TUE";
                                    break;
                                case (int)WeekdayType.Wednesday:
                                    _Value[1] = "WED";
                                    break;
                                case (int)WeekdayType.Thursday:
                                    _Value[1] = "THU";
                                    break;
                                case (int)WeekdayType.Friday:
                                    _Value[1] = "FRI";
                                    break;
                                case (int)WeekdayType.Saturday:
                                    _Value[1] = "SAT";
                                    break;
                                default:
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "WeekSpecifyDataArray[1].WeekdayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                    break;
                            }
                        }
                        else
                        {
                            _Value[1] = "";
                        }
						_Array.Add(_Value);
                    }

                    if (_TimeData.SummerTimeType == SummerTimeType.Date)
                    {
                        _Value = new string[2];
                        _Value[0] = "SNTPE_DAY";
                        if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                            _TimeData.BSummerTime == true &&
                            _TimeData.SummerTimeType == SummerTimeType.Date)
                        {
                            // The range check uses the end month from index 1, so the end day is
                            // validated against its own month and not against the start month.
                            int _Day = (int)_TimeData.DateSpecifyDataArray[1].DayType;
                            int _TimeMonth = (int)_TimeData.DateSpecifyDataArray[1].MonthType;
                            if (_TimeMonth == (int)MonthType.February)
                            {
                                if (_Day >= 1 && _Day <= 28)
                                {
                                    _Value[1] = _Day.ToString();
                                }
                                else if (_TimeData.DateSpecifyDataArray[1].DayType == DayType.Last)
                                {
                                    _Value[1] = "LAST";
                                }
                                else
                                {
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[1].DayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                }
                            }
                            else if (_TimeMonth == (int)MonthType.April
                                 || _TimeMonth == (int)MonthType.June
                                 || _TimeMonth == (int)MonthType.September
                                 || _TimeMonth == (int)MonthType.November)
                            {
                                // The same 30-day months as for the start day. For example,
                                // November with 30 writes 30.
                                if (_Day >= 1 && _Day <= 30)
                                {
                                    _Value[1] = _Day.ToString();
                                }
                                else if (_TimeData.DateSpecifyDataArray[1].DayType == DayType.Last)
                                {
                                    _Value[1] = "LAST";
                                }
                                else
                                {
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[1].DayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                }
                            }
                            else
                            {
                                // The remaining months accept 1 to 31, and out-of-range values
                                // other than Last are reported.
                                if (_Day >= 1 && _Day <= 31)
                                {
                                    _Value[1] = _Day.ToString();
                                }
                                else if (_TimeData.DateSpecifyDataArray[1].DayType == DayType.Last)
                                {
                                    _Value[1] = "LAST";
                                }
                                else
                                {
                                    AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "DateSpecifyDataArray[1].DayType error.");
                                    DataManager.GetInstance().AddAssertInfo(_Info);
                                    _Value[1] = "";
                                }
                            }
                        }
                        else
                        {
                            _Value[1] = "";
                        }
						_Array.Add(_Value);
                    }

					_Value = new string[2];
					_Value[0] = "SNTPE_HOUR";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.BSummerTime == true)
                    {
                        // The end time is read from index 1 of the date array for Date rules and
                        // of the week array otherwise. Zero is again treated as unset.
                        TimeType _Time = (TimeType)0;
                        if (_TimeData.SummerTimeType == SummerTimeType.Date)
                        {
                            _Time = _TimeData.DateSpecifyDataArray[1].TimeType;
                        }
                        else
                        {
                            _Time = _TimeData.WeekSpecifyDataArray[1].TimeType;
                        }

                        if (_Time != (TimeType)0)
                        {
                            // Same encoding as SNTPS_HOUR: for example, 1500 gives 25 - 24 = 1 and
                            // is written as 01.
                            _Value[1] = string.Format("{0:d2}", (int)_Time / 60 - 24);
                        }
                        else
                        {
                            AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "WeekSpecifyDataArray[1].TimeType error.");
                            DataManager.GetInstance().AddAssertInfo(_Info);
                            _Value[1] = "";
                        }
                    }
                    else
                    {
                        _Value[1] = "";
                    }
					_Array.Add(_Value);
                }

                _Value = new string[2];
                // SNTPTIMING is written for every SNTP setup and decides which timing rows follow.
                // CYCLE adds SNTPINTERVAL, and TIME adds SNTPTIME and seven weekday flags. With
                // any other timing value, this row is written with an empty value and nothing
                // follows it.
                _Value[0] = "SNTPTIMING";
                if (_TimeData.SynchronousType == SynchronousType.Sntp)
                {
                    switch ((int)_TimeData.SynchronousTimingType)
                    {
                        case (int)SynchronousTimingType.Cycle:
                            _Value[1] = "CYCLE";
                            break;
                        case (int)SynchronousTimingType.Time:
                            _Value[1] = "TIME";
                            break;
                        default:
                            AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "SynchronousTimingType error.");
                            DataManager.GetInstance().AddAssertInfo(_Info);
                            _Value[1] = "";
                            break;
                    }
                }
                else
                {
                    _Value[1] = "";
                }
				_Array.Add(_Value);

                // Cycle and Time are checked separately, and the timing type can hold only one of
                // them, so at most one of the two groups is written.
                if (_TimeData.SynchronousTimingType == SynchronousTimingType.Cycle)
                {
                    _Value = new string[2];
                    _Value[0] = "SNTPINTERVAL";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Cycle)
                    {
                        // IInterval is written as its plain integer text, with no unit added and
                        // no range check here.
                        _Value[1] = _TimeData.IInterval.ToString();
                    }
                    else
                    {
                        _Value[1] = "";
                    }
					_Array.Add(_Value);
                }

                if (_TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                {
                    _Value = new string[2];
                    _Value[0] = "SNTPTIME";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        // The hour and minute enum values are used directly as numbers. None or -1
                        // in either one means unset, and the row is then reported and left empty.
                        int _Hour = (int)_TimeData.HourType;
                        int _Minute = (int)_TimeData.MinuteType;
                        if (_TimeData.HourType == HourType.None || (int)_TimeData.HourType == -1 ||
                            _TimeData.MinuteType == MinuteType.None || (int)_TimeData.MinuteType == -1)
                        {
                            AssertInfo _Info = new AssertInfo("CsvFileExport", "CreateTime", "", "HourType or MinuteType error.");
                            DataManager.GetInstance().AddAssertInfo(_Info);
                            _Value[1] = "";
                        }
                        else
                        {
                            // Both parts are padded to two digits, so hour 7 and minute 5 give
                            // 07:05.
                            _Value[1] = string.Format("{0:d2}:{1:d2}", _Hour, _Minute);
                        }
                    }
                    else
                    {
                        _Value[1] = "";
                    }
					_Array.Add(_Value);

                    _Value = new string[2];
                    // The seven SNTPDAYWEEK rows run from Sunday to Saturday in that fixed order.
                    // Each one is YES or NO from its own flag and is written only for TIME timing.
                    _Value[0] = "SNTPDAYWEEK_SUN";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BSunday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    _Value[0] = "SNTPDAYWEEK_MON";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BMonday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    _Value[0] = "SNTPDAYWEEK_TUE";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BTuesday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    _Value[0] = "SNTPDAYWEEK_WED";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BWednesday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    _Value[0] = "SNTPDAYWEEK_THU";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BThursday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    _Value[0] = "SNTPDAYWEEK_FRI";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BFriday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);

                    _Value = new string[2];
                    _Value[0] = "SNTPDAYWEEK_SAT";
                    if (_TimeData.SynchronousType == SynchronousType.Sntp &&
                        _TimeData.SynchronousTimingType == SynchronousTimingType.Time)
                    {
                        if (_TimeData.BSaturday == true)
                        {
                            _Value[1] = "YES";
                        }
                        else
                        {
                            _Value[1] = "NO";
                        }
                    }
					else
					{
						_Value[1] = "";
					}
					_Array.Add(_Value);
                }
            }
            // The list becomes a jagged array in which each row has two elements, the key first
            // and the value second.
            return _Array.ToArray();
        }
   }
}
