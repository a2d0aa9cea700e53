/*
 * Pairs an extended event condition's registration index with its registration type. Both values
 * are set only through the constructor and exposed as read-only properties, so an instance cannot
 * change after it is built. The class has no parameterless constructor and does not implement
 * ICloneable.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 拡張イベント条件情報
    /// </summary>
    [Serializable]
    public class ExEventConditionInfo
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 4365;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="exEventIndex">拡張イベント条件登録インデックス</param>
        /// <param name="exEventMonitoringConditionType">拡張イベント条件登録種別</param>
        public ExEventConditionInfo(Int16 exEventIndex,ExEventMonitoringConditionType exEventMonitoringConditionType)
        {
            // These are the only assignments to the two fields. Nothing else in the class writes
            // them.
            this._exEventIndex = exEventIndex;
            this._exEventMonitoringConditionType = exEventMonitoringConditionType;
        }
        #region Field

        /// <summary>拡張イベント条件登録インデックス</summary>
        private Int16 _exEventIndex;
        /// <summary>拡張イベント条件登録種別</summary>
        private ExEventMonitoringConditionType _exEventMonitoringConditionType;

        #endregion 

        /// <summary>拡張イベント条件登録インデックス</summary>
        public Int16 ExEventIndex
        {
            // The index is a 16-bit signed value, so values above 32767 cannot be stored.
            get
            {
                return this._exEventIndex;
            }
        }

        /// <summary>拡張イベント条件登録種別</summary>
        public ExEventMonitoringConditionType ExEventMonitoringConditionType
        {
            get
            {
                return this._exEventMonitoringConditionType;
            }
        }
    }
}
