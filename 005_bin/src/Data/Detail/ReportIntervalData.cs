/*
 * Stores the collection and timing settings for a report. These are the fixed cycle type, a
 * collection unit type with a millisecond value, a continuous flag, a general unit type with a
 * second value, a repeating time interval with its unit and an optional start offset, and a check
 * interval type. The class keeps these values without validating them or relating one to another;
 * for example, no check here compares IIntervalTimeOffset with IIntervalTime. Clone copies all
 * eleven fields into a fresh instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ReportIntervalクラス
    /// </summary>
    [Serializable]
    public class ReportIntervalData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x112D;

        #region フィールド

        /// <summary>
        /// Each field is a value type or an enum, so copying them one by one is enough to make an
        /// independent clone.
        /// </summary>
        private CollectionIntervalType _collectionIntervalType;
        private CollectionUnitType _collectionUnitType;
        private int _iMilliSecond;
        private bool _bContinuous;
        private CollectionGeneralUnitType _collectionGeneralUnitType;
        private int _iSecond;
        private int _iIntervalTime;
        private TimeUnitType _intervalTimeUnitType;
        private bool _bIntervalTimeOffset;
        private int _iIntervalTimeOffset;
        private CheckIntervalType _checkIntervalType;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public ReportIntervalData()
        {
            // By default the interval is 1 with TimeUnitType.Hour and no offset. The offset value
            // already holds 1, so turning BIntervalTimeOffset on without setting it gives an
            // offset of 1.
            this._collectionIntervalType = CollectionIntervalType.Normal;
            this._collectionUnitType = CollectionUnitType.Scan;
            // IMilliSecond and ISecond keep their defaults of 10 and 1000 whichever unit type is
            // selected. Both are stored and cloned regardless of CollectionUnitType or
            // CollectionGeneralUnitType.
            this._iMilliSecond = 10;
            this._bContinuous = false;
            this._collectionGeneralUnitType = CollectionGeneralUnitType.Second;
            this._iSecond = 1000;
            this._iIntervalTime = 1;
            this._intervalTimeUnitType = TimeUnitType.Hour;
            this._bIntervalTimeOffset = false;
            this._iIntervalTimeOffset = 1;
            this._checkIntervalType = CheckIntervalType.Normal;
        }

        #endregion

        #region パブリック メソッド

        #region プロパティ

        /// <summary>
        /// bit
        ///     ON : 固定周期(High) ON : どちらかを定義
        ///     OFF: 固定周期(Normal)       
        /// </summary>
        public CollectionIntervalType CollectionIntervalType
        {
            get { return this._collectionIntervalType; }
            set { this._collectionIntervalType = value; }
        }

        /// <summary>
        /// ミリ秒設定
        ///     ON : scan  ON : どちらかを定義
        ///     OFF: 汎用   周期      
        /// </summary>
        public CollectionUnitType CollectionUnitType
        {
            get { return this._collectionUnitType; }
            set { this._collectionUnitType = value; }
        }

        /// <summary>
        /// ミリ秒
        /// </summary>
        public int IMilliSecond
        {
            get { return this._iMilliSecond; }
            set { this._iMilliSecond = value; }
        }

        /// <summary>
        /// 連続で計測
        /// </summary>
        public bool BContinuous
        {
            get { return this._bContinuous; }
            set { this._bContinuous = value; }
        }

        /// <summary>
        /// 溝通用の単位
        /// </summary>
        public CollectionGeneralUnitType CollectionGeneralUnitType
        {
            get { return this._collectionGeneralUnitType; }
            set { this._collectionGeneralUnitType = value; }
        }

        /// <summary>
        /// 秒
        /// </summary>
        public int ISecond
        {
            get { return this._iSecond; }
            set { this._iSecond = value; }
        }

        /// <summary>
        /// 時刻設定間隔
        /// </summary>
        public int IIntervalTime
        {
            // This count is read together with IntervalTimeUnitType; for example, the defaults 1
            // and Hour describe one hour.
            get { return this._iIntervalTime; }
            set { this._iIntervalTime = value; }
        }

        /// <summary>
        /// 時刻設定間隔の単位
        /// </summary>
        public TimeUnitType IntervalTimeUnitType
        {
            get { return this._intervalTimeUnitType; }
            set { this._intervalTimeUnitType = value; }
        }

        /// <summary>
        /// 時刻設定間隔以内の開始オフセット設定
        /// </summary>
        public bool BIntervalTimeOffset
        {
            get { return this._bIntervalTimeOffset; }
            set { this._bIntervalTimeOffset = value; }
        }

        /// <summary>
        /// 時刻設定間隔以内の開始オフセット設定値
        /// </summary>
        public int IIntervalTimeOffset
        {
            get { return this._iIntervalTimeOffset; }
            set { this._iIntervalTimeOffset = value; }
        }

        /// <summary>
        /// 判定間隔設定
        /// </summary>
        public CheckIntervalType CheckIntervalType
        {
            get { return this._checkIntervalType; }
            set { this._checkIntervalType = value; }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Eleven fields are copied one by one into a new instance, so the clone shares no
            // state with the original. A new field must be added here, or the clone keeps the
            // constructor default.
            ReportIntervalData _clone = new ReportIntervalData();
            _clone.CollectionIntervalType = this._collectionIntervalType;
            _clone.CollectionUnitType = this._collectionUnitType;
            _clone.IMilliSecond = this._iMilliSecond;
            _clone.BContinuous = this._bContinuous;
            _clone.CollectionGeneralUnitType = this._collectionGeneralUnitType;
            _clone.ISecond = this._iSecond;
            _clone.IIntervalTime = this._iIntervalTime;
            _clone.IntervalTimeUnitType = this._intervalTimeUnitType;
            _clone.BIntervalTimeOffset = this._bIntervalTimeOffset;
            _clone.IIntervalTimeOffset = this._iIntervalTimeOffset;
            _clone.CheckIntervalType = this._checkIntervalType;
            return _clone;
        }

        #endregion

        #endregion
    }
}
