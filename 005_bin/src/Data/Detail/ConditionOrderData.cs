/*
 * Holds one ordering condition for a report trigger: a common ConditionData part plus a timeout
 * value, and Clone copies both onto a new instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 順序条件情報を保持するデータクラスです。
    /// </summary>
    /// <remarks>
    /// 本クラスは共通条件を内包して使用します。
    /// </remarks>
    [Serializable]
    public class ConditionOrderData : ICloneable
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4413;

        /// <summary>
        /// Common condition part. It starts as a new ConditionData, but the setter also accepts
        /// null, and Clone keeps a null here as null.
        /// </summary>
        private ConditionData _conditionData;

        private int _iTimeout;

        /// <summary>
        /// 順序条件情報を作成します。
        /// </summary>
        public ConditionOrderData()
        {
            _conditionData = new ConditionData();
            // Default timeout is 60000. The ITimeout setter stores any int without a range check,
            // including zero and negative values.
            _iTimeout = 60000;
        }

        /// <summary>
        /// 共通情報を取得または設定します。
        /// </summary>
        public ConditionData ConditionData
        {
            get { return _conditionData; }
            set { _conditionData = value; }
        }

        /// <summary>
        /// タイムアウト値を取得または設定します。
        /// </summary>
        public int ITimeout
        {
            get { return _iTimeout; }
            set { _iTimeout = value; }
        }

        /// <summary>
        /// このインスタンスのクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            ConditionOrderData clone = new ConditionOrderData();

            // A non-null condition is replaced by the result of its own Clone, so the copy does
            // not share the source's ConditionData reference. A null one overwrites the instance
            // the clone's constructor made, leaving null.
            if (_conditionData != null)
            {
                clone.ConditionData = (ConditionData) _conditionData.Clone();
            }
            else
            {
                clone.ConditionData = null;
            }

            clone.ITimeout = _iTimeout;

            return clone;
        }
    }
}
