/*
 * Holds one scan mode value, starting at ScanType.All, and implements ICloneable by copying that
 * value into a new instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// Scanクラス
    /// </summary>
    [Serializable]
    public class ScanData : ICloneable
    {
        private const UInt16 CLASS_CODE = 0x1118;

        #region フィールド

        private ScanType _scanType;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// 初期化用コンストラクタ
        /// </summary>
        public ScanData()
        {
            // A new object uses the All mode until a caller assigns another value.
            this._scanType = ScanType.All;
        }

        #endregion

        #region パブリック メソッド

        #region プロパティ

        /// <summary>
        /// スキャンモード設定値
        /// </summary>
        public ScanType ScanType
        {
            get { return this._scanType; }
            set { this._scanType = value; }
        }



        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// クラスのメンバをMemberwiseClone
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ScanData _clone = new ScanData();
            // The only field is an enum, so the clone shares no state with the original.
            _clone.ScanType = this._scanType;
            return _clone;
        }

        #endregion

        #endregion
    }
}
