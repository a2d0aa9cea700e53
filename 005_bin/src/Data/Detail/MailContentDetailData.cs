/*
 * Holds one mail body detail entry: whether an attachment is included and the device data index it
 * uses. The index starts at -1, and Clone copies both values.
 */
using System;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// メール送信-メール本文編集（詳細）情報クラスです。
    /// </summary>
    [Serializable]
    public class MailContentDetailData : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4439;

        #region メンバ変数の宣言

        /// <summary>
        /// 添付指定
        /// </summary>
        private bool _bAttached;

        /// <summary>
        /// 添付データ
        /// </summary>
        private int _iDeviceDataIndex;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailContentDetailData()
        {
            _bAttached = false;
            // The index starts at -1 rather than 0, which is not a valid array position, until a
            // real index is set.
            _iDeviceDataIndex = -1;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 添付指定
        /// </summary>
        public bool BAttached
        {
            get
            {
                return _bAttached;
            }
            set
            {
                _bAttached = value;
            }
        }

        /// <summary>
        /// 添付データ
        /// </summary>
        public int IDeviceDataIndex
        {
            get
            {
                return _iDeviceDataIndex;
            }
            set
            {
                _iDeviceDataIndex = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 引数に指定されたオブジェクトのクローンを取得します。
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Both fields are value types, so the copy made by the initializer is independent of
            // this instance.
            return new MailContentDetailData()
            {
                BAttached = this._bAttached,
                IDeviceDataIndex = this._iDeviceDataIndex
            };
        }

        #endregion
    }
}
