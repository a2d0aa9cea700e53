/*
 * Stores the settings for an interval-based event: the measurement mode, the scan-synchronised
 * unit with its counts, the fixed-time interval with an optional offset, and the check interval.
 * Each value lives in a private field exposed through a get/set property that does no checking.
 * The constructor fills every field with a default, and Clone builds a new instance and copies all
 * eleven fields across.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 一定間隔の条件情報を保持するデータクラスです。
    /// </summary>
    [Serializable]
    public class EventIntervalData : ICloneable
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4389;

        /// <summary>
        /// Measurement mode. Setting it does not reset any other field, so values for modes not in
        /// use are kept and are copied by Clone.
        /// </summary>
        private EventIntervalType _eventIntervalType;
        
        private EventUnitType _eventUnitType;

        private int _iMilliSecond;

        private bool _bContinuous;

        private EventGeneralUnitType _eventGeneralUnitType;

        private int _iSecond;

        /// <summary>
        /// _iIntervalTime and _intervalTimeUnitType together give the fixed-time spacing. With the
        /// defaults that is 1 and Hour.
        /// </summary>
        private int _iIntervalTime;

        private TimeUnitType _intervalTimeUnitType;

        /// <summary>
        /// _bIntervalTimeOffset is a separate switch from _iIntervalTimeOffset. The offset value
        /// defaults to 1 even while the flag is false, and neither setter looks at the other.
        /// </summary>
        private bool _bIntervalTimeOffset;

        private int _iIntervalTimeOffset;

        /// <summary>
        /// Check interval, set independently of _eventIntervalType. No cross-validation between the
        /// two is done in this class.
        /// </summary>
        private CheckIntervalType _checkIntervalType;

        /// <summary>
        /// 一定間隔の条件情報を作成します。
        /// </summary>
        public EventIntervalData()
        { 
            // Defaults are Normal mode, Scan unit with 10, non-continuous Second unit with 1000,
            // an interval of 1 Hour with the offset off, and Normal check interval.
            _eventIntervalType = EventIntervalType.Normal;
            _eventUnitType = EventUnitType.Scan;
            _iMilliSecond = 10;
            _bContinuous = false;
            _eventGeneralUnitType = EventGeneralUnitType.Second;
            _iSecond = 1000;
            _iIntervalTime = 1;
            _intervalTimeUnitType = TimeUnitType.Hour;
            _bIntervalTimeOffset = false;
            _iIntervalTimeOffset = 1;
            _checkIntervalType = CheckIntervalType.Normal;
        }

        /// <summary>
        /// 一定間隔測定方式を取得または設定します。
        /// </summary>
        public EventIntervalType EventIntervalType
        {
            get { return _eventIntervalType; }
            set { _eventIntervalType = value; }
        }

        /// <summary>
        /// スキャン同期は時間単位を取得または設定します。
        /// </summary>
        public EventUnitType EventUnitType
        {
            get { return _eventUnitType; }
            set { _eventUnitType = value; }
        }

        /// <summary>
        /// スキャン同期の時間単位がミリ秒の場合のスキャン数を取得または設定します。
        /// </summary>
        public int IMilliSecond
        {
            get { return _iMilliSecond; }
            set { _iMilliSecond = value; }
        }

        /// <summary>
        /// スキャン同期の時間単位が一般の場合の連続指定を取得または設定します。
        /// </summary>
        public bool BContinuous
        {
            get { return _bContinuous; }
            set { _bContinuous = value; }
        }

        /// <summary>
        /// スキャン同期の時間単位が一般の場合の単位を取得または設定します。
        /// </summary>
        public EventGeneralUnitType EventGeneralUnitType
        {
            get { return _eventGeneralUnitType; }
            set { _eventGeneralUnitType = value; }
        }

        /// <summary>
        /// スキャン同期の時間単位が一般の場合の秒数を取得または設定します。
        /// </summary>
        public int ISecond
        {
            get { return _iSecond; }
            set { _iSecond = value; }
        }

        /// <summary>
        /// 定時刻は時刻間隔を取得または設定します。
        /// </summary>
        public int IIntervalTime
        {
            get { return _iIntervalTime; }
            set { _iIntervalTime = value; }
        }

        /// <summary>
        /// 定時刻は時刻間隔の単位を取得または設定します。
        /// </summary>
        public TimeUnitType IntervalTimeUnitType
        {
            get { return _intervalTimeUnitType; }
            set { _intervalTimeUnitType = value; }
        }

        /// <summary>
        /// 定時刻は時刻オフセットの有無を取得または設定します。
        /// </summary>
        public bool BIntervalTimeOffset
        {
            get { return _bIntervalTimeOffset; }
            set { _bIntervalTimeOffset = value; }
        }

        /// <summary>
        /// 定時刻は時刻オフセットを取得または設定します。
        /// </summary>
        public int IIntervalTimeOffset
        {
            get { return _iIntervalTimeOffset; }
            set { _iIntervalTimeOffset = value; }
        }

        /// <summary>
        /// チェック間隔を取得または設定します。
        /// </summary>
        public CheckIntervalType CheckIntervalType
        {
            get { return _checkIntervalType; }
            set { _checkIntervalType = value; }
        }

        /// <summary>
        /// このインスタンスのクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            // new EventIntervalData() sets every field to its default, and each assignment below
            // overwrites one of them. A field added to the class but missing here would silently
            // keep its default in the copy.
            EventIntervalData eventIntervalData = new EventIntervalData();
            eventIntervalData.EventIntervalType = _eventIntervalType;
            eventIntervalData.EventUnitType = _eventUnitType;
            eventIntervalData.IMilliSecond = _iMilliSecond;
            eventIntervalData.BContinuous = _bContinuous;
            eventIntervalData.EventGeneralUnitType = _eventGeneralUnitType;
            eventIntervalData.ISecond = _iSecond;
            eventIntervalData.IIntervalTime = _iIntervalTime;
            eventIntervalData.IntervalTimeUnitType = _intervalTimeUnitType;
            eventIntervalData.BIntervalTimeOffset = _bIntervalTimeOffset;
            eventIntervalData.IIntervalTimeOffset = _iIntervalTimeOffset;
            eventIntervalData.CheckIntervalType = _checkIntervalType;
            return eventIntervalData;
        }
    }
}
