/*
 * Holds one weekly schedule point as four enum values: month, week, weekday and time. Each value
 * starts at None in the constructor. Clone copies the four values into a new instance, and because
 * they are enum values, the copy shares nothing with the source.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    [Serializable]
    public class WeekSpecifyData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1134;

        #region フィールド
        // 月
        private MonthType _monthType;

        // 週
        private WeekType _weekType;

        // 曜日
        private WeekdayType _weekdayType;

        // 時刻
        private TimeType _timeType;
        #endregion
        #region プロパティ
        // 月
        public MonthType MonthType
        {
            get
            {
                return _monthType;
            }
            set
            {
                _monthType = value;
            }
        }

        // 週
        public WeekType WeekType
        {
            get
            {
                return _weekType;
            }
            set
            {
                _weekType = value;
            }
        }

        // 曜日
        public WeekdayType WeekdayType
        {
            get
            {
                return _weekdayType;
            }
            set
            {
                _weekdayType = value;
            }
        }

        // 時刻
        public TimeType TimeType
        {
            get
            {
                return _timeType;
            }
            set
            {
                _timeType = value;
            }
        }
        #endregion
        #region 新規メソッド
        #region コンストラクタ
        /// <summary>
        /// Every part starts at None, so a part that was never set reads as None.
        /// </summary>
        public WeekSpecifyData()
        {
            _monthType = MonthType.None;
            _weekType = WeekType.None;
            _weekdayType = WeekdayType.None;
            _timeType = TimeType.None;
        }
        #endregion
        #endregion
        #region ICloneメンバー

        /// <summary>
        /// The new instance starts with the constructor's None values, and each one is then
        /// replaced by the source's value through the properties.
        /// </summary>
        public object Clone()
        {
            WeekSpecifyData weekSpecifyData = new WeekSpecifyData();

            weekSpecifyData.MonthType = _monthType;
            weekSpecifyData.WeekType = _weekType;
            weekSpecifyData.WeekdayType = _weekdayType;
            weekSpecifyData.TimeType = _timeType;

            return weekSpecifyData;
        }

        #endregion
    }
}
