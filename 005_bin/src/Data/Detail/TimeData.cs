/*
 * Holds clock settings: the weekdays chosen; how and when the time is synchronised (source, SNTP
 * server, time zone, cycle or hour and minute); and summer-time rules, held in a week array and a
 * date array. The constructor sets defaults and fills both summer-time arrays to their AppConst
 * sizes with fresh entries. Clone builds a default instance and overwrites each value. It copies
 * the SNTP address and every array slot by calling their own Clone methods.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 時刻設定データ
    /// </summary>
    [Serializable]
    public class TimeData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x110E;

        #region フィールド
        // 日曜日
        private bool _bSunday;

        // 月曜日
        private bool _bMonday;

        // 火曜日
        private bool _bTuesday;

        // 水曜日
        private bool _bWednesday;

        // 木曜日
        private bool _bThursday;

        // 金曜日
        private bool _bFriday;

        // 土曜日
        private bool _bSaturday;

        // 同期方法
        private SynchronousType _synchronousType;

        // SNTPサーバ
        private IpAddressData _sntpAddress;

        // タイムゾーン
        private TimeZoneType _timeZoneType;

        // 同期タイミング
        private SynchronousTimingType _synchronousTimingType;

        // 同期周期
        private int _iInterval;

        // 同期時刻（時）
        private HourType _hourType;

        // 同期時刻（分）
        private MinuteType _minuteType;

        // サマータイム
        private bool _bSummerTime;

        // サマータイム指定
        private SummerTimeType _summerTimeType;

        // サマータイム週指定
        private WeekSpecifyData[] _weekSpecifyDataArray;

        // サマータイム日付指定
        private DateSpecifyData[] _dateSpecifyDataArray;
        #endregion

        #region プロパティ
        // 日曜日
        public bool BSunday
        {
            get { return _bSunday; }
            set { _bSunday = value; }
        }

        // 月曜日
        public bool BMonday
        {
            get { return _bMonday; }
            set { _bMonday = value; }
        }

        // 火曜日
        public bool BTuesday
        {
            get { return _bTuesday; }
            set { _bTuesday = value; }
        }

        // 水曜日
        public bool BWednesday
        {
            get { return _bWednesday; }
            set { _bWednesday = value; }
        }

        // 木曜日
        public bool BThursday
        {
            get { return _bThursday; }
            set { _bThursday = value; }
        }

        // 金曜日
        public bool BFriday
        {
            get { return _bFriday; }
            set { _bFriday = value; }
        }

        // 土曜日
        public bool BSaturday
        {
            get { return _bSaturday; }
            set { _bSaturday = value; }
        }

        // 同期方法
        public SynchronousType SynchronousType
        {
            get { return _synchronousType; }
            set { _synchronousType = value; }
        }

        // SNTPサーバ
        public IpAddressData SntpAddress
        {
            // May be null after the setter; Clone checks for that and carries null through
            // unchanged.
            get { return _sntpAddress; }
            set { _sntpAddress = value; }
        }

        // タイムゾーン
        public TimeZoneType TimeZoneType
        {
            get { return _timeZoneType; }
            set { _timeZoneType = value; }
        }

        // 同期タイミング
        public SynchronousTimingType SynchronousTimingType
        {
            get { return _synchronousTimingType; }
            set { _synchronousTimingType = value; }
        }

        // 同期周期
        public int IInterval
        {
            get { return _iInterval; }
            // No range is enforced here; the constructor starts it at 1.
            set { _iInterval = value; }
        }

        // 同期時刻（時）
        public HourType HourType
        {
            // As an HourType it can hold None (-1) or Any (127) besides Hour00 to Hour23; the
            // constructor picks Hour00.
            get { return _hourType; }
            set { _hourType = value; }
        }

        // 同期時刻（分）
        public MinuteType MinuteType
        {
            get { return _minuteType; }
            set { _minuteType = value; }
        }

        // サマータイム
        public bool BSummerTime
        {
            get { return _bSummerTime; }
            set { _bSummerTime = value; }
        }

        // サマータイム指定
        public SummerTimeType SummerTimeType
        {
            get { return _summerTimeType; }
            set { _summerTimeType = value; }
        }

        // サマータイム週指定
        public WeekSpecifyData[] WeekSpecifyDataArray
        {
            // The setter accepts any array. Clone sizes its copy from this array's Length, so it
            // must not be null when Clone runs.
            get { return _weekSpecifyDataArray; }
            set { _weekSpecifyDataArray = value; }
        }

        // サマータイム日付指定
        public DateSpecifyData[] DateSpecifyDataArray
        {
            get { return _dateSpecifyDataArray; }
            set { _dateSpecifyDataArray = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults are no weekday selected, Cpu synchronisation, GMT+09:00, and cycle timing with
        /// interval 1 at 00:00. Summer time is off, with the week mode preselected.
        /// </summary>
        public TimeData()
        {
            _bSunday = false;
            _bMonday = false;
            _bTuesday = false;
            _bWednesday = false;
            _bThursday = false;
            _bFriday = false;
            _bSaturday = false;
            _synchronousType = SynchronousType.Cpu;
            _sntpAddress = new IpAddressData();
            _timeZoneType = TimeZoneType.GmtPlus0900;
            _synchronousTimingType = SynchronousTimingType.Cycle;
            _iInterval = 1;
            _hourType = HourType.Hour00;
            _minuteType = MinuteType.Minute00;
            _bSummerTime = false;
            _summerTimeType = SummerTimeType.Week;
            // Both arrays are sized from AppConst constants, and every slot then gets its own
            // entry, so a new instance has no null slots.
            _weekSpecifyDataArray = new WeekSpecifyData[AppConst.WEEK_SPECIFY_DATA_MAX];
            _dateSpecifyDataArray = new DateSpecifyData[AppConst.DATE_SPECIFY_DATA_MAX];
            for (int i = 0; i < _weekSpecifyDataArray.Length; i++)
            {
                _weekSpecifyDataArray[i] = new WeekSpecifyData();
            }
            for (int i = 0; i < _dateSpecifyDataArray.Length; i++)
            {
                _dateSpecifyDataArray[i] = new DateSpecifyData();
            }
        }
        #endregion

        #region ICloneメンバー

        public object Clone()
        {
            // Starting from the constructor means the copy first receives a default SNTP address
            // and full default arrays, all replaced below.
            TimeData timeData = new TimeData();

            timeData.BSunday = _bSunday;
            timeData.BMonday = _bMonday;
            timeData.BTuesday = _bTuesday;
            timeData.BWednesday = _bWednesday;
            timeData.BThursday = _bThursday;
            timeData.BFriday = _bFriday;
            timeData.BSaturday = _bSaturday;
            timeData.SynchronousType = _synchronousType;
            timeData.TimeZoneType = _timeZoneType;
            timeData.SynchronousTimingType = _synchronousTimingType;
            timeData.IInterval = _iInterval;
            timeData.HourType = _hourType;
            timeData.MinuteType = _minuteType;
            timeData.BSummerTime = _bSummerTime;
            timeData.SummerTimeType = _summerTimeType;
            // A null address stays null; otherwise the copy holds the object returned by
            // IpAddressData.Clone.
            timeData.SntpAddress = (_sntpAddress != null) ? (IpAddressData)_sntpAddress.Clone() : null;
            // The copy is sized from the source array, not the AppConst constant, so an array of
            // another length set through the property keeps its length. Slots that are null in the
            // source stay null, the default for a new array.
            timeData.WeekSpecifyDataArray = new WeekSpecifyData[_weekSpecifyDataArray.Length];
            for (int i = 0; i < _weekSpecifyDataArray.Length; i++)
            {
                if (_weekSpecifyDataArray[i] != null)
                {
                    timeData.WeekSpecifyDataArray[i] = (WeekSpecifyData)_weekSpecifyDataArray[i].Clone();
                }
            }
            // The date entries get the same slot-by-slot copy; null slots are skipped and stay
            // null.
            timeData.DateSpecifyDataArray = new DateSpecifyData[_dateSpecifyDataArray.Length];
            for (int i = 0; i < _dateSpecifyDataArray.Length; i++)
            {
                if (_dateSpecifyDataArray[i] != null)
                {
                    timeData.DateSpecifyDataArray[i] = (DateSpecifyData)_dateSpecifyDataArray[i].Clone();
                }
            }

            return timeData;
        }

        #endregion
    }
}
