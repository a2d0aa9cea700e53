/*
 * Holds one hour, minute and second as enum values that start unset. Clone builds a new instance
 * and assigns the three values.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 時刻範囲データ
    /// </summary>
    [Serializable]
    public class TimeRangeData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x1141;

        #region フィールド
        // 時
        private HourType _hourType;

        // 分
        private MinuteType _minuteType;

        // 秒
        private SecondType _secondType;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeRangeData()
        {
            // HourType.None and MinuteType.None are -1, not the 0 of Hour00 or Minute00, so an
            // unset range is not read as 00:00.
            _hourType = HourType.None;
            _minuteType = MinuteType.None;
            _secondType = SecondType.None;
        }

        #region プロパティ
        // 時
        public HourType HourType
        {
            get { return _hourType; }
            set { _hourType = value; }
        }

        // 分
        public MinuteType MinuteType
        {
            get { return _minuteType; }
            set { _minuteType = value; }
        }

        // 秒
        public SecondType SecondType
        {
            get { return _secondType; }
            set { _secondType = value; }
        }
        #endregion

        #region ICloneメンバー
        public object Clone()
        {
            // All three fields are enum values, so assigning them gives a fully separate copy.
            TimeRangeData timeRangeData = new TimeRangeData();
            timeRangeData.HourType = _hourType;
            timeRangeData.MinuteType = _minuteType;
            timeRangeData.SecondType = _secondType;
            return timeRangeData;
        }
        #endregion
    }
}
