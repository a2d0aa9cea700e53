/*
 * Holds a monitored condition for an extended event: the device entry, the comparison type, a word
 * value or bit value to compare with, a free comment, and how the device is read. Clone
 * deep-copies the two reference-type members (device and read type) and copies the rest by value.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 拡張イベント条件情報(監視)
    /// </summary>
    [Serializable]
    public class ExEventConditionMonitoringData : ICloneable
    {
        #region Field

        private DeviceData _deviceData;
        private CompareConditionType _compareConditionType;
        private int _wordValue;
        private BitValueType _bitValueType;
        private string _comment;
        private ExEventConditionDeviceReadTypeData _deviceTypeData;
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExEventConditionMonitoringData()
        {
            // Defaults are a fresh device entry, an Equal comparison against word 0 or bit On, an
            // empty comment, and read type None.
            _deviceData = new DeviceData();
            _compareConditionType = CompareConditionType.Equal;
            _wordValue = 0;
            _bitValueType = BitValueType.On;
            _comment = "";
            _deviceTypeData = new ExEventConditionDeviceReadTypeData(MonitoringDeviceReadType.None); ;
        }
        #endregion
        #region Property

        public DeviceData DeviceData
        {
            get { return this._deviceData; }
            set { this._deviceData = value; }
        }
        public CompareConditionType CompareConditionType
        {
            get { return _compareConditionType; }
            set { _compareConditionType = value; }
        }
        /// <summary>
        /// The word comparison value is stored as an int, not as a string like the numeric value of
        /// the event condition compare class.
        /// </summary>
        public int WordValue
        {
            get { return _wordValue; }
            set { _wordValue = value; }
        }
        public BitValueType BitValueType
        {
            get { return _bitValueType; }
            set { _bitValueType = value; }
        }
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        /// <summary>プロパティ_デバイスタイプ情報</summary>
        public ExEventConditionDeviceReadTypeData DeviceTypeData
        {
            get { return this._deviceTypeData; }
            set { this._deviceTypeData = value; }
        }
        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 拡張イベント条件情報(監視)のコピーを作成します。
        /// </summary>
        /// <returns>拡張イベント条件情報(監視)のコピー</returns>
        public object Clone()
        {
            // DeviceData and DeviceTypeData must both be non-null, because their Clone methods are
            // called without a check. A failed `as` cast would leave null in the copy.
            return new ExEventConditionMonitoringData()
            {
                DeviceData = _deviceData.Clone() as DeviceData,
                CompareConditionType = _compareConditionType,
                WordValue = _wordValue,
                BitValueType = _bitValueType,
                Comment = _comment,
                DeviceTypeData = _deviceTypeData.Clone() as ExEventConditionDeviceReadTypeData
            };
        }

        #endregion
    }
}
