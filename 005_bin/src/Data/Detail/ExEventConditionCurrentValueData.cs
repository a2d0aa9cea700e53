/*
 * Wraps one DeviceData entry that an extended event condition reads as a current value. Clone
 * copies that entry through its own Clone, so the copy does not share the device object.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 拡張イベント条件情報(現在値)
    /// </summary>
    [Serializable]
    public class ExEventConditionCurrentValueData : ICloneable
    {
        #region Field

        private DeviceData _deviceData;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExEventConditionCurrentValueData()
        {
            _deviceData = new DeviceData();
        }
        #endregion

        #region Property

        public DeviceData DeviceData
        {
            get { return this._deviceData; }
            set { this._deviceData = value; }
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 拡張イベント条件情報(現在値)のコピーを作成します。
        /// </summary>
        /// <returns>拡張イベント条件情報(現在値)のコピー</returns>
        public object Clone()
        {
            // DeviceData must not be null here, or the call throws. The `as` cast yields null if
            // the device's Clone returns some other type.
            return new ExEventConditionCurrentValueData()
            {
                DeviceData = _deviceData.Clone() as DeviceData
            };
        }

        #endregion
    }
}
