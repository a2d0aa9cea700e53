using System.Collections;
using System.Collections.Generic;

using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Common;
using GalleRex.QD81DL96.HSDLUtil.StaticLib;

namespace GalleRex.QD81DL96.HSDLUtil.ComLib
{
	internal static partial class CsvImportUtil
	{
		#region [定数定義]
		private const int ICodePage = 1252;

		private const int COL_LBL_INDEX = 0;
		private const int COL_DAT_INDEX = 1;
		
		private const int CSV_ROW_COUNT_MAX						= 120000;
		private const int CSV_COL_COUNT_MAX						= 256;
		private const int CSV_FILE_MAX_SIZE						= 10240 * 1024;

		private const string CSV_FILE_NETWORK					= "NETWORK.csv";
		private const string CSV_FILE_TIME						= "TIME.csv";
		private const string CSV_FILE_ACCESSCPU					= "ACCESSCPU.csv";
		private const string CSV_FILE_FTP						= "FTP.csv";
        private const string CSV_FILE_OPERATIONMODE = "OPERATIONMODE.csv";
		private const string CSV_FILE_LOG_FORMAT				= "CFG_LOG{0:d2}.csv";
		private const string CSV_FILE_EXEVT_FORMAT 				= "CFG_EXEVT{0:d2}.csv";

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
		private static SortedList<string, IpAddressType> GetIpAddressTypeMap()
		{
			return new SortedList<string, IpAddressType>()
			{
				{ "AUTO",		IpAddressType.Auto },								// 自動取得
				{ "SPECIFY",	IpAddressType.Specify }								// 直接指定
			};
		}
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
		private static SortedList<string, TargetType> GetTargetTypeMap()
		{
			return new SortedList<string, TargetType>()
			{
				{ "GATEWAY",	TargetType.Gateway },								// ゲートウェイ
				{ "FOLLOWING",	TargetType.Following }								// 子局
			};
		}

		private static SortedList<string, SynchronousType> GetSynchronousTypeMap()
		{
			return new SortedList<string, SynchronousType>()
			{
				{ "PLC",		SynchronousType.Plc },								// CPU日付
				{ "SNTP",		SynchronousType.Sntp }								// SNTP
			};
		}

		private static SortedList<string, SummerTimeType> GetSummerTimeTypeMap()
		{
			return new SortedList<string, SummerTimeType>()
			{
				{ "WEEK",		SummerTimeType.Week },								// 曜日で設定
				{ "DATE",		SummerTimeType.Date }								// 日付で設定
			};
		}

		private static SortedList<string, TimeZoneType> GetTimeZoneTypeMap()
		{
			return new SortedList<string, TimeZoneType>()								// タイムゾーンリスト
			{
				{ "-12:00",		TimeZoneType.UTCRangeA12 },
				{ "-11:00",		TimeZoneType.UTCRangeA11 },
				{ "-10:00",		TimeZoneType.UTCRangeA10 },
				{ "-09:00",		TimeZoneType.UTCRangeA9 },
				{ "-08:00",		TimeZoneType.UTCRangeA8 },
				{ "-07:00",		TimeZoneType.UTCRangeA7 },
				{ "-06:00",		TimeZoneType.UTCRangeA6 },
				{ "-05:00",		TimeZoneType.UTCRangeA5 },
				{ "-04:00",		TimeZoneType.UTCRangeA4 },
				{ "-03:30",		TimeZoneType.UTCRangeA35 },
				{ "-03:00",		TimeZoneType.UTCRangeA3 },
				{ "-02:00",		TimeZoneType.UTCRangeA2 },
				{ "-01:00",		TimeZoneType.UTCRangeA1 },
				{ "+00:00",		TimeZoneType.UTCRange0 },
				{ "+01:00",		TimeZoneType.UTCRangeB1 },
				{ "+02:00",		TimeZoneType.UTCRangeB2 },
				{ "+03:00",		TimeZoneType.UTCRangeB3 },
				{ "+03:30",		TimeZoneType.UTCRangeB35 },
				{ "+04:00",		TimeZoneType.UTCRangeB4 },
				{ "+04:30",		TimeZoneType.UTCRangeB45 },
				{ "+05:00",		TimeZoneType.UTCRangeB5 },
				{ "+05:30",		TimeZoneType.UTCRangeB55 },
				{ "+05:45",		TimeZoneType.UTCRangeB575 },
				{ "+06:00",		TimeZoneType.UTCRangeB6 },
				{ "+06:30",		TimeZoneType.UTCRangeB65 },
				{ "+07:00",		TimeZoneType.UTCRangeB7 },
				{ "+08:00",		TimeZoneType.UTCRangeB8 },
				{ "+09:00",		TimeZoneType.UTCRangeB9 },
				{ "+09:30",		TimeZoneType.UTCRangeB95 },
				{ "+10:00",		TimeZoneType.UTCRangeB10 },
				{ "+11:00",		TimeZoneType.UTCRangeB11 },
				{ "+12:00",		TimeZoneType.UTCRangeB12 },
				{ "+13:00",		TimeZoneType.UTCRangeB13 }
			};
		}

		private static SortedList<string, MonthType> GetMonthTypeMap(bool isEvery)
		{
			SortedList<string, MonthType> ret = new SortedList<string, MonthType>();
			ret.Add("JAN",			MonthType.Jan);									// 1月
			ret.Add("FEB",			MonthType.Feb);									// 2月
			ret.Add("MAR",			MonthType.Mar);									// 3月
			ret.Add("APR",			MonthType.Apr);									// 4月
			ret.Add("MAY",			MonthType.May);									// 5月
			ret.Add("JUN",			MonthType.Jun);									// 6月
			ret.Add("JUL",			MonthType.Jul);									// 7月
			ret.Add("AUG",			MonthType.Aug);									// 8月
			ret.Add("SEP",			MonthType.Sep);									// 9月
			ret.Add("OCT",			MonthType.Oct);									// 10月
			ret.Add("NOV",			MonthType.Nov);									// 11月
			ret.Add("DEC",			MonthType.Dec);									// 12月

			if (isEvery) {
				ret.Add("EVERY",	MonthType.Every);								// 毎月
			}

			return ret;
		}

		private static SortedList<string, WeekType> GetWeekTypeMap()
		{
			return new SortedList<string, WeekType>()
			{
				{ "1",			WeekType.Week1 },									// 第1週
				{ "2",			WeekType.Week2 },									// 第2週
				{ "3",			WeekType.Week3 },									// 第3週
				{ "4",			WeekType.Week4 },									// 第4週
				{ "LAST",		WeekType.WeekLast }									// 最終週
			};
		}

		private static SortedList<string, WeekdayType> GetWeekdayTypeMap()
		{
			return new SortedList<string, WeekdayType>()
			{
				{ "SUN",		WeekdayType.Sun },									// 日曜日
				{ "MON",		WeekdayType.Mon },									// 月曜日
				{ "TUE",		WeekdayType.Tue },									// 火曜日
				{ "WED",		WeekdayType.Wed },									// 水曜日
				{ "THU",		WeekdayType.Thu },									// 木曜日
				{ "FRI",		WeekdayType.Fri },									// 金曜日
				{ "SAT",		WeekdayType.Sat }									// 土曜日
			};
		}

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

			if ( isLast ) {
				ret.Add("LAST",		DayType.DayLast);								// 月末
			}

			if (isEvery) {
				ret.Add("EVERY",	DayType.Every);									// 毎日
			}

			return ret;
		}

		private static SortedList<string, TimeType> GetTimeTypeMap()
		{
			return new SortedList<string, TimeType>()
			{
				{ "00",		TimeType.Time0 },										//  0時
				{ "01",		TimeType.Time1 },										//  1時
				{ "02",		TimeType.Time2 },										//  2時
				{ "03",		TimeType.Time3 },										//  3時
				{ "04",		TimeType.Time4 },										//  4時
				{ "05",		TimeType.Time5 },										//  5時
				{ "06",		TimeType.Time6 },										//  6時
				{ "07",		TimeType.Time7 },										//  7時
				{ "08",		TimeType.Time8 },										//  8時
				{ "09",		TimeType.Time9 },										//  9時
				{ "10",		TimeType.Time10 },										// 10時
				{ "11",		TimeType.Time11 },										// 11時
				{ "12",		TimeType.Time12 },										// 12時
				{ "13",		TimeType.Time13 },										// 13時
				{ "14",		TimeType.Time14 },										// 14時
				{ "15",		TimeType.Time15 },										// 15時
				{ "16",		TimeType.Time16 },										// 16時
				{ "17",		TimeType.Time17 },										// 17時
				{ "18",		TimeType.Time18 },										// 18時
				{ "19",		TimeType.Time19 },										// 19時
				{ "20",		TimeType.Time20 },										// 20時
				{ "21",		TimeType.Time21 },										// 21時
				{ "22",		TimeType.Time22 },										// 22時
				{ "23",		TimeType.Time23 },										// 23時
			};
		}

		private static SortedList<string, SynchronousTimingType> GetSynchronousTimingTypeMap()
		{
			return new SortedList<string, SynchronousTimingType>()
			{
				{ "CYCLE",	SynchronousTimingType.Cycle },							//  周期
				{ "TIME",	SynchronousTimingType.Time }							// 指定時刻
			};
		}

		private static SortedList<string, HourType> GetHourTypeMap(bool isEvery)
		{
			SortedList<string, HourType> ret = new SortedList<string, HourType>();
			ret.Add("00",			HourType.Hour0);								// 0時間
			ret.Add("01",			HourType.Hour1);								// 1時間
			ret.Add("02",			HourType.Hour2);								// 2時間
			ret.Add("03",			HourType.Hour3);								// 3時間
			ret.Add("04",			HourType.Hour4);								// 4時間
			ret.Add("05",			HourType.Hour5);								// 5時間
			ret.Add("06",			HourType.Hour6);								// 6時間
			ret.Add("07",			HourType.Hour7);								// 7時間
			ret.Add("08",			HourType.Hour8);								// 8時間
			ret.Add("09",			HourType.Hour9);								// 9時間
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

			if (isEvery) {
				ret.Add("EVERY",	HourType.Every);								// 毎時間
			}

			return ret;
		}
		#endregion
    }
}
