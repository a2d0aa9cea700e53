/*
 * Stores a month setting and a day setting as two enum values, both starting at None. It
 * implements ICloneable by copying them into a new instance.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    using System;

    /// <summary>
    /// DateRangeクラス
    /// </summary>
    [Serializable]
    public class DateRangeData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1143;

        #region フィールド

        /// <summary>
        /// ビット変化時刻の出力通番を更新する月を設定
        /// </summary>
        private MonthType _monthType;

        /// <summary>
        /// ビット変化時刻の出力通番を更新する日を設定
        /// </summary>
        private DayType _dayType;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public DateRangeData()
        {
            // Both start at None, so a fresh object carries no month or day choice.
            this._monthType = MonthType.None;
            this._dayType = DayType.None;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ビット変化時刻の出力通番を更新する月を設定
        /// </summary>
        public MonthType MonthType
        {
            get { return this._monthType; }
            set { this._monthType = value; }
        }

        /// <summary>
        /// ビット変化時刻の出力通番を更新する日を設定
        /// </summary>
        public DayType DayType
        {
            get { return this._dayType; }
            set { this._dayType = value; }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A new instance is built and both enum values are assigned, so the clone shares no
            // state with the original.
            DateRangeData _clone = new DateRangeData();
            _clone.MonthType = this._monthType;
            _clone.DayType = this._dayType;

            return _clone;
        }

        #endregion
    }
}
