using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    /// <summary>
    /// 時種別
    /// </summary>
    public enum HourType : sbyte
    {
        /// <summary>
        /// Hour00 already uses 0, so "no hour" has to be negative here, unlike MonthType and
        /// WeekdayType, where None is 0.
        /// </summary>
        None = -1,  //!< 無し
        Hour00 = 0,  //!< 時
        Hour01 = 1,  //!< 時
        Hour02 = 2,  //!< 時
        Hour03 = 3,  //!< 時
        Hour04 = 4,  //!< 時
        Hour05 = 5,  //!< 時
        Hour06 = 6,  //!< 時
        Hour07 = 7,  //!< 時
        Hour08 = 8,  //!< 時
        Hour09 = 9,  //!< 時
        Hour10 = 10,  //!< 時
        Hour11 = 11,  //!< 時
        Hour12 = 12,  //!< 時
        Hour13 = 13,  //!< 時
        Hour14 = 14,  //!< 時
        Hour15 = 15,  //!< 時
        Hour16 = 16,  //!< 時
        Hour17 = 17,  //!< 時
        Hour18 = 18,  //!< 時
        Hour19 = 19,  //!< 時
        Hour20 = 20,  //!< 時
        Hour21 = 21,  //!< 時
        Hour22 = 22,  //!< 時
        Hour23 = 23,  //!< 時
        /// <summary>
        /// 127 is the largest sbyte value and lies outside 0 to 23, so "every hour" can never be
        /// mistaken for a real hour.
        /// </summary>
        Any = 127   //!< 毎時
    }

    /// <summary>
    /// 分種別
    /// </summary>
    public enum MinuteType : sbyte
    {
        /// <summary>
        /// Minute00 already uses 0, so "no minute" has to be negative; check for None by member,
        /// not by a shared number.
        /// </summary>
        None = -1,  //!< 無し
        Minute00 = 0,  //!< 分
        Minute01 = 1,  //!< 分
        Minute02 = 2,  //!< 分
        Minute03 = 3,  //!< 分
        Minute04 = 4,  //!< 分
        Minute05 = 5,  //!< 分
        Minute06 = 6,  //!< 分
        Minute07 = 7,  //!< 分
        Minute08 = 8,  //!< 分
        Minute09 = 9,  //!< 分
        Minute10 = 10,  //!< 分
        Minute11 = 11,  //!< 分
        Minute12 = 12,  //!< 分
        Minute13 = 13,  //!< 分
        Minute14 = 14,  //!< 分
        Minute15 = 15,  //!< 分
        Minute16 = 16,  //!< 分
        Minute17 = 17,  //!< 分
        Minute18 = 18,  //!< 分
        Minute19 = 19,  //!< 分
        Minute20 = 20,  //!< 分
        Minute21 = 21,  //!< 分
        Minute22 = 22,  //!< 分
        Minute23 = 23,  //!< 分
        Minute24 = 24,  //!< 分
        Minute25 = 25,  //!< 分
        Minute26 = 26,  //!< 分
        Minute27 = 27,  //!< 分
        Minute28 = 28,  //!< 分
        Minute29 = 29,  //!< 分
        Minute30 = 30,  //!< 分
        Minute31 = 31,  //!< 分
        Minute32 = 32,  //!< 分
        Minute33 = 33,  //!< 分
        Minute34 = 34,  //!< 分
        Minute35 = 35,  //!< 分
        Minute36 = 36,  //!< 分
        Minute37 = 37,  //!< 分
        Minute38 = 38,  //!< 分
        Minute39 = 39,  //!< 分
        Minute40 = 40,  //!< 分
        Minute41 = 41,  //!< 分
        Minute42 = 42,  //!< 分
        Minute43 = 43,  //!< 分
        Minute44 = 44,  //!< 分
        Minute45 = 45,  //!< 分
        Minute46 = 46,  //!< 分
        Minute47 = 47,  //!< 分
        Minute48 = 48,  //!< 分
        Minute49 = 49,  //!< 分
        Minute50 = 50,  //!< 分
        Minute51 = 51,  //!< 分
        Minute52 = 52,  //!< 分
        Minute53 = 53,  //!< 分
        Minute54 = 54,  //!< 分
        Minute55 = 55,  //!< 分
        Minute56 = 56,  //!< 分
        Minute57 = 57,  //!< 分
        Minute58 = 58,  //!< 分
        Minute59 = 59,  //!< 分
        /// <summary>
        /// 127 is the largest sbyte value and lies outside 0 to 59, so "every minute" can never be
        /// mistaken for a real minute.
        /// </summary>
        Any = 127   //!< 毎分
    }

    /// <summary>
    /// 月種別
    /// </summary>
    public enum MonthType : sbyte
    {
        /// <summary>
        /// Months start at 1, so None can be 0 here, unlike HourType and MinuteType where None is
        /// -1.
        /// </summary>
        None = 0,   //!< 無し
        January = 1,  //!< 月
        February = 2,  //!< 月
        March = 3,  //!< 月
        April = 4,  //!< 月
        May = 5,  //!< 月
        June = 6,  //!< 月
        July = 7,  //!< 月
        August = 8,  //!< 月
        September = 9,  //!< 月
        October = 10,  //!< 月
        November = 11,  //!< 月
        December = 12,  //!< 月
        Any = 127   //!< 毎月
    }

    /// <summary>
    /// 曜日種別
    /// </summary>
    public enum WeekdayType : sbyte
    {
        /// <summary>
        /// Sunday is 1, whereas System.DayOfWeek has Sunday as 0, so converting between them needs
        /// a shift of one. This enum has no Any member.
        /// </summary>
        None = 0,       //!< 無し
        Sunday = 1,     //!< 日曜日
        Monday = 2,     //!< 月曜日
        Tuesday = 3,    //!< 火曜日
        Wednesday = 4,  //!< 水曜日
        Thursday = 5,   //!< 木曜日
        Friday = 6,     //!< 金曜日
        Saturday = 7    //!< 土曜日
    }
}
