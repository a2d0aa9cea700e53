/*
 * Holds a table of 256 integer device data indexes, each starting at -1, and copies the table for
 * Clone.
 */
using System;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ロギンググループに設定されたデバイス情報クラスです。
    /// </summary>
    [Serializable]
    public class LoggingDeviceData : ICloneable
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4380;

        #region メンバ変数の宣言

        /// <summary>
        /// デバイス設定情報
        /// </summary>
        private int[] _iDeviceDataIndexArray;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingDeviceData()
        {
            _iDeviceDataIndexArray = new int[256];

            // Every slot starts at -1 rather than at the int default of 0, which could not be told
            // apart from index 0.
            for (int i = 0; i < _iDeviceDataIndexArray.Length; i++)
            {
                _iDeviceDataIndexArray[i] = -1;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// デバイス設定情報
        /// </summary>
        public int[] IDeviceDataIndexArray
        {
            get
            {
                return _iDeviceDataIndexArray;
            }
            set
            {
                _iDeviceDataIndexArray = value;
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
            LoggingDeviceData data = new LoggingDeviceData();

            // Copies into a new array of the source length, so changing the copy does not affect
            // this instance. When the source array is null, the copy keeps its own
            // constructor-filled array of 256 entries of -1.
            if (_iDeviceDataIndexArray != null)
            {
                data.IDeviceDataIndexArray = new int[_iDeviceDataIndexArray.Length];
                Array.Copy(_iDeviceDataIndexArray, data.IDeviceDataIndexArray, _iDeviceDataIndexArray.Length);
            }

            return (object)data;
        }

        #endregion
    }
}
