/*
 * Holds the constants for importing settings from CSV files and builds lookup tables that turn CSV
 * text tokens into network and time-setting enum values. The constants are file names, two
 * file-name patterns, array names, a size limit and two column indexes. Each Get...Map method
 * builds and returns a new SortedList on every call, so no table is shared between callers.
 * Callers can change one returned list without affecting any other. The month, day and hour
 * builders take flags that add the extra "EVERY" or "LAST" tokens only when they are requested.
 */
using System.Collections;
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
	internal static partial class CsvImportUtil
	{
		#region [定数定義]
		/// <summary>
		/// Code page number kept with the other import constants; no code here reads it.
		/// </summary>
		private const int ICodePage = 1252;

		/// <summary>
		/// Column positions within a CSV row: index 0 is the first column and index 1 is the
		/// second.
		/// </summary>
		private const int COL_LBL_INDEX = 0;
		private const int COL_DAT_INDEX = 1;
		
		/// <summary>
		/// Size limit of 10240 * 1024, which is 10,485,760.
		/// </summary>
		private const int CSV_FILE_MAX_SIZE						= 10240 * 1024;

		/// <summary>
		/// Fixed CSV file names, one per settings group.
		/// </summary>
		private const string CSV_FILE_NETWORK					= "NETWORK.csv";
		private const string CSV_FILE_TIME						= "TIME.csv";
		private const string CSV_FILE_ACCESSCPU					= "ACCESSCPU.csv";
		private const string CSV_FILE_FTP						= "FTP.csv";
        private const string CSV_FILE_OPERATIONMODE = "OPERATIONMODE.csv";
		/// <summary>
		/// Composite format patterns whose "d2" pads the index to at least two digits: 3 gives
		/// "CFG_LOG03.csv" and 12 gives "CFG_LOG12.csv". Passing 100 gives "CFG_LOG100.csv",
		/// because d2 only sets a minimum width.
		/// </summary>
		private const string CSV_FILE_LOG_FORMAT				= "CFG_LOG{0:d2}.csv";
		private const string CSV_FILE_EXEVT_FORMAT 				= "CFG_EXEVT{0:d2}.csv";

		/// <summary>
		/// Names of the repeated arrays, kept as string constants so every lookup uses the same
		/// spelling.
		/// </summary>
		private const string ARRAY_NAME_ACCESSCPU				= "ACCESSCPU";
		private const string ARRAY_NAME_ACCOUNT 				= "ACCOUNT";
		private const string ARRAY_NAME_FTP 					= "FTP";
		private const string ARRAY_NAME_PRDCOND 				= "PRDCOND";
		private const string ARRAY_NAME_TRGCOND 				= "TRGCOND";
		private const string ARRAY_NAME_DAT		 				= "DAT";
		private const string ARRAY_NAME_EXEVT					= "EXEVT";
		private const string ARRAY_NAME_EXEVTDAT				= "EXEVTDAT";
        private const string ARRAY_NAME_SAVSWICTMNCOND = "SAVSWICTMNCOND";
		#endregion

		#region [ネットワーク]
		/// <summary>
		/// Maps the two IP address tokens. SortedList uses the default string comparer, which is
		/// case-sensitive, so "auto" would not match the "AUTO" key.
		/// </summary>
		private static SortedList<string, IpAddressType> GetIpAddressTypeMap()
		{
			return new SortedList<string, IpAddressType>()
			{
				{ "AUTO",		IpAddressType.Auto },								// 自動取得
				{ "SPECIFY",	IpAddressType.Specify }								// 直接指定
			};
		}
		/// <summary>
		/// Uses the same "AUTO"/"SPECIFY" tokens as the IP address map but returns DnsServerType
		/// values, so the two settings are converted separately.
		/// </summary>
		private static SortedList<string, DnsServerType> GetDnsServerTypeMap()
		{
			return new SortedList<string, DnsServerType>()
			{
				{ "AUTO",		DnsServerType.Auto },								// 自動取得
				{ "SPECIFY",	DnsServerType.Specify }								// 直接指定
			};
		}
		#endregion
		
		#region [時刻]
		/// <summary>
		/// The "FOLLOWING" token maps to TargetType.OtherUnit. The text token and the enum member
		/// do not share a name, so a search by one name will not find the other.
		/// </summary>
		private static SortedList<string, TargetType> GetTargetTypeMap()
		{
			return new SortedList<string, TargetType>()
			{
				{ "GATEWAY",	TargetType.Gateway },								// ゲートウェイ
				{ "FOLLOWING",	TargetType.OtherUnit }								// 子局
			};
		}

		/// <summary>
		/// The "PLC" token maps to SynchronousType.Cpu.
		/// </summary>
		private static SortedList<string, SynchronousType> GetSynchronousTypeMap()
		{
			return new SortedList<string, SynchronousType>()
			{
				{ "PLC",		SynchronousType.Cpu },								// CPU日付
				{ "SNTP",		SynchronousType.Sntp }								// SNTP
			};
		}

		/// <summary>
		/// Selects whether the summer time rule is set by weekday ("WEEK") or by calendar date
		/// ("DATE").
		/// </summary>
		private static SortedList<string, SummerTimeType> GetSummerTimeTypeMap()
		{
			return new SortedList<string, SummerTimeType>()
			{
				{ "WEEK",		SummerTimeType.Week },								// 曜日で設定
				{ "DATE",		SummerTimeType.Date }								// 日付で設定
			};
		}

		/// <summary>
		/// Keys must match exactly, with a sign, two-digit hours, a colon and two-digit minutes:
		/// "+05:45" is found, but "+5:45" and "05:45" are not. The list covers -12:00 through
		/// +13:00, including the half-hour and 45-minute offsets written out. An offset absent from
		/// the list, such as "-02:30", has no entry.
		/// </summary>
		private static SortedList<string, TimeZoneType> GetTimeZoneTypeMap()
		{
			return new SortedList<string, TimeZoneType>()								// タイムゾーンリスト
			{
				{ "-12:00",		TimeZoneType.GmtMinus1200 },
				{ "-11:00",		TimeZoneType.GmtMinus1100 },
				{ "-10:00",		TimeZoneType.GmtMinus1000 },
				{ "-09:00",		TimeZoneType.GmtMinus0900 },
				{ "-08:00",		TimeZoneType.GmtMinus0800 },
				{ "-07:00",		TimeZoneType.GmtMinus0700 },
				{ "-06:00",		TimeZoneType.GmtMinus0600 },
				{ "-05:00",		TimeZoneType.GmtMinus0500 },
				{ "-04:00",		TimeZoneType.GmtMinus0400 },
				{ "-03:30",		TimeZoneType.GmtMinus0330 },
				{ "-03:00",		TimeZoneType.GmtMinus0300 },
				{ "-02:00",		TimeZoneType.GmtMinus0200 },
				{ "-01:00",		TimeZoneType.GmtMinus0100 },
				{ "+00:00",		TimeZoneType.GmtPlus0000 },
				{ "+01:00",		TimeZoneType.GmtPlus0100 },
				{ "+02:00",		TimeZoneType.GmtPlus0200 },
				{ "+03:00",		TimeZoneType.GmtPlus0300 },
				{ "+03:30",		TimeZoneType.GmtPlus0330 },
				{ "+04:00",		TimeZoneType.GmtPlus0400 },
				{ "+04:30",		TimeZoneType.GmtPlus0430 },
				{ "+05:00",		TimeZoneType.GmtPlus0500 },
				{ "+05:30",		TimeZoneType.GmtPlus0530 },
				{ "+05:45",		TimeZoneType.GmtPlus0545 },
				{ "+06:00",		TimeZoneType.GmtPlus0600 },
				{ "+06:30",		TimeZoneType.GmtPlus0630 },
				{ "+07:00",		TimeZoneType.GmtPlus0700 },
				{ "+08:00",		TimeZoneType.GmtPlus0800 },
				{ "+09:00",		TimeZoneType.GmtPlus0900 },
				{ "+09:30",		TimeZoneType.GmtPlus0930 },
				{ "+10:00",		TimeZoneType.GmtPlus1000 },
				{ "+11:00",		TimeZoneType.GmtPlus1100 },
				{ "+12:00",		TimeZoneType.GmtPlus1200 },
				{ "+13:00",		TimeZoneType.GmtPlus1300 }
			};
		}

		/// <summary>
		/// Builds the twelve three-letter month keys. When isEvery is true it adds "EVERY", giving
		/// 13 keys.
		/// </summary>
		private static SortedList<string, MonthType> GetMonthTypeMap(bool isEvery)
		{
			SortedList<string, MonthType> ret = new SortedList<string, MonthType>();
			ret.Add("JAN",			MonthType.January);									// 1月
			ret.Add("FEB",			MonthType.February);									// 2月
			ret.Add("MAR",			MonthType.March);									// 3月
			ret.Add("APR",			MonthType.April);									// 4月
			ret.Add("MAY",			MonthType.May);									// 5月
			ret.Add("JUN",			MonthType.June);									// 6月
			ret.Add("JUL",			MonthType.July);									// 7月
			ret.Add("AUG",			MonthType.August);									// 8月
			ret.Add("SEP",			MonthType.September);									// 9月
			ret.Add("OCT",			MonthType.October);									// 10月
			ret.Add("NOV",			MonthType.November);									// 11月
			ret.Add("DEC",			MonthType.December);									// 12月

			// "EVERY" is added only on request, so a caller that passes false gets no entry for
			// MonthType.Any.
			if (isEvery) {
				ret.Add("EVERY",	MonthType.Any);								// 毎月
			}

			return ret;
		}

		/// <summary>
		/// Week keys are single digits ("1" to "4") plus "LAST". The day and hour maps use
		/// zero-padded keys, so a week value of "01" finds no entry here.
		/// </summary>
		private static SortedList<string, WeekType> GetWeekTypeMap()
		{
			return new SortedList<string, WeekType>()
			{
				{ "1",			WeekType.First },									// 第1週
				{ "2",			WeekType.Second },									// 第2週
				{ "3",			WeekType.Third },									// 第3週
				{ "4",			WeekType.Fourth },									// 第4週
				{ "LAST",		WeekType.Last }									// 最終週
			};
		}

		/// <summary>
		/// Maps the seven upper-case, three-letter weekday abbreviations.
		/// </summary>
		private static SortedList<string, WeekdayType> GetWeekdayTypeMap()
		{
			return new SortedList<string, WeekdayType>()
			{
				{ "SUN",		WeekdayType.Sunday },									// 日曜日
				{ "MON",		WeekdayType.Monday },									// 月曜日
				{ "TUE",		WeekdayType.Tuesday },									// 火曜日
				{ "WED",		WeekdayType.Wednesday },									// 水曜日
				{ "THU",		WeekdayType.Thursday },									// 木曜日
				{ "FRI",		WeekdayType.Friday },									// 金曜日
				{ "SAT",		WeekdayType.Saturday }									// 土曜日
			};
		}

		/// <summary>
		/// Day keys are zero-padded two-digit strings "01" to "31", so "1" has no entry. Each
		/// optional flag adds one key: with both flags true the list holds 33 entries and with
		/// neither it holds 31. The list covers days 29 to 31 for every month; this method does not
		/// check them against a particular month.
		/// </summary>
		private static SortedList<string, DayType> GetDayTypeMap(bool isLast, bool isEvery)
		{
			SortedList<string, DayType> ret = new SortedList<string, DayType>();
			ret.Add("01",			DayType.Day01);									// 1日
			ret.Add("02",			DayType.Day02);									// 2日
			ret.Add("03",			DayType.Day03);									// 3日
			ret.Add("04",			DayType.Day04);									// 4日
			ret.Add("05",			DayType.Day05);									// 5日
			ret.Add("06",			DayType.Day06);									// 6日
			ret.Add("07",			DayType.Day07);									// 7日
			ret.Add("08",			DayType.Day08);									// 8日
			ret.Add("09",			DayType.Day09);									// 9日
			ret.Add("10",			DayType.Day10);									// 10日
			ret.Add("11",			DayType.Day11);									// 11日
			ret.Add("12",			DayType.Day12);									// 12日
			ret.Add("13",			DayType.Day13);									// 13日
			ret.Add("14",			DayType.Day14);									// 14日
			ret.Add("15",			DayType.Day15);									// 15日
			ret.Add("16",			DayType.Day16);									// 16日
			ret.Add("17",			DayType.Day17);									// 17日
			ret.Add("18",			DayType.Day18);									// 18日
			ret.Add("19",			DayType.Day19);									// 19日
			ret.Add("20",			DayType.Day20);									// 20日
			ret.Add("21",			DayType.Day21);									// 21日
			ret.Add("22",			DayType.Day22);									// 22日
			ret.Add("23",			DayType.Day23);									// 23日
			ret.Add("24",			DayType.Day24);									// 24日
			ret.Add("25",			DayType.Day25);									// 25日
			ret.Add("26",			DayType.Day26);									// 26日
			ret.Add("27",			DayType.Day27);									// 27日
			ret.Add("28",			DayType.Day28);									// 28日
			ret.Add("29",			DayType.Day29);									// 29日
			ret.Add("30",			DayType.Day30);									// 30日
			ret.Add("31",			DayType.Day31);									// 31日

			// "LAST" maps to DayType.Last and is present only when isLast is true.
			if ( isLast ) {
				ret.Add("LAST",		DayType.Last);								// 月末
			}

			// "EVERY" maps to DayType.Any and is present only when isEvery is true.
			if (isEvery) {
				ret.Add("EVERY",	DayType.Any);									// 毎日
			}

			return ret;
		}

		/// <summary>
		/// Maps the 24 two-digit hour keys "00" to "23" to whole-hour TimeType values. This map has
		/// no "EVERY" option, unlike the hour map below.
		/// </summary>
		private static SortedList<string, TimeType> GetTimeTypeMap()
		{
			return new SortedList<string, TimeType>()
			{
				{ "00",		TimeType.Time0000 },										//  0時
				{ "01",		TimeType.Time0100 },										//  1時
				{ "02",		TimeType.Time0200 },										//  2時
				{ "03",		TimeType.Time0300 },										//  3時
				{ "04",		TimeType.Time0400 },										//  4時
				{ "05",		TimeType.Time0500 },										//  5時
				{ "06",		TimeType.Time0600 },										//  6時
				{ "07",		TimeType.Time0700 },										//  7時
				{ "08",		TimeType.Time0800 },										//  8時
				{ "09",		TimeType.Time0900 },										//  9時
				{ "10",		TimeType.Time1000 },										// 10時
				{ "11",		TimeType.Time1100 },										// 11時
				{ "12",		TimeType.Time1200 },										// 12時
				{ "13",		TimeType.Time1300 },										// 13時
				{ "14",		TimeType.Time1400 },										// 14時
				{ "15",		TimeType.Time1500 },										// 15時
				{ "16",		TimeType.Time1600 },										// 16時
				{ "17",		TimeType.Time1700 },										// 17時
				{ "18",		TimeType.Time1800 },										// 18時
				{ "19",		TimeType.Time1900 },										// 19時
				{ "20",		TimeType.Time2000 },										// 20時
				{ "21",		TimeType.Time2100 },										// 21時
				{ "22",		TimeType.Time2200 },										// 22時
				{ "23",		TimeType.Time2300 },										// 23時
			};
		}

		/// <summary>
		/// Selects whether synchronisation runs on a cycle ("CYCLE") or at a set time ("TIME").
		/// </summary>
		private static SortedList<string, SynchronousTimingType> GetSynchronousTimingTypeMap()
		{
			return new SortedList<string, SynchronousTimingType>()
			{
				{ "CYCLE",	SynchronousTimingType.Cycle },							//  周期
				{ "TIME",	SynchronousTimingType.Time }							// 指定時刻
			};
		}

		/// <summary>
		/// Uses the same "00" to "23" keys as the time map but returns HourType values, which the
		/// existing comments describe as hour counts rather than clock times. When isEvery is true,
		/// "EVERY" is added for HourType.Any, giving 25 keys.
		/// </summary>
		private static SortedList<string, HourType> GetHourTypeMap(bool isEvery)
		{
			SortedList<string, HourType> ret = new SortedList<string, HourType>();
			ret.Add("00",			HourType.Hour00);								// 0時間
			ret.Add("01",			HourType.Hour01);								// 1時間
			ret.Add("02",			HourType.Hour02);								// 2時間
			ret.Add("03",			HourType.Hour03);								// 3時間
			ret.Add("04",			HourType.Hour04);								// 4時間
			ret.Add("05",			HourType.Hour05);								// 5時間
			ret.Add("06",			HourType.Hour06);								// 6時間
			ret.Add("07",			HourType.Hour07);								// 7時間
			ret.Add("08",			HourType.Hour08);								// 8時間
			ret.Add("09",			HourType.Hour09);								// 9時間
			ret.Add("10",			HourType.Hour10);								// 10時間
			ret.Add("11",			HourType.Hour11);								// 11時間
			ret.Add("12",			HourType.Hour12);								// 12時間
			ret.Add("13",			HourType.Hour13);								// 13時間
			ret.Add("14",			HourType.Hour14);								// 14時間
			ret.Add("15",			HourType.Hour15);								// 15時間
			ret.Add("16",			HourType.Hour16);								// 16時間
			ret.Add("17",			HourType.Hour17);								// 17時間
			ret.Add("18",			HourType.Hour18);								// 18時間
			ret.Add("19",			HourType.Hour19);								// 19時間
			ret.Add("20",			HourType.Hour20);								// 20時間
			ret.Add("21",			HourType.Hour21);								// 21時間
			ret.Add("22",			HourType.Hour22);								// 22時間
			ret.Add("23",			HourType.Hour23);								// 23時間

			// Collection Add throws ArgumentException on a duplicate key, so each optional key may
			// be added only once per list, as the single flag check ensures.
			if (isEvery) {
				ret.Add("EVERY",	HourType.Any);								// 毎時間
			}

			return ret;
		}
		#endregion
    }
}
