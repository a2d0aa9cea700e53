/*
 * Holds one device entry for random reads: a data type, a number, an index and a use string, each
 * read and written through a plain property. The default constructor gives every field a defined
 * starting value, and Clone builds a new instance from the four current values.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ランダムリードデバイス情報
    /// </summary>
    [Serializable]
    public class DeviceDataInfo : ICloneable
    {
        // クラスコード
        private const ushort CLASS_CODE = 0x1108;

        //private
        private DeviceDataType _deviceDataType;
        private int _iDeviceDataNo;
        private int _iDeviceDataIndex;
        private string _strDeviceDataUse;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeviceDataInfo()
        {
            _deviceDataType = DeviceDataType.None;
            _iDeviceDataNo = 0;
            // The index starts at -1, not 0, so a fresh instance does not look like one set to
            // index 0.
            _iDeviceDataIndex = -1;
            // Starts as an empty string rather than null, so reading StrDeviceDataUse on a new
            // instance does not return null.
            _strDeviceDataUse = "";
        }

        #region get/set
        /// <summary>
        /// デバイスデータタイプ
        /// </summary>
        public DeviceDataType DeviceDataType
        {
            get { return _deviceDataType; }
            set { _deviceDataType = value; }
        }

        /// <summary>
        /// デバイスデータ番号
        /// </summary>
        public int IDeviceDataNo
        {
            get { return _iDeviceDataNo; }
            set { _iDeviceDataNo = value; }
        }

        /// <summary>
        /// デバイスデータIndex
        /// </summary>
        public int IDeviceDataIndex
        {
            get { return _iDeviceDataIndex; }
            set { _iDeviceDataIndex = value; }
        }

        /// <summary>
        /// デバイスデータ用途文字列
        /// </summary>
        public string StrDeviceDataUse
        {
            get { return _strDeviceDataUse; }
            set { _strDeviceDataUse = value; }
        }
        #endregion

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public object Clone()
        {
            // Goes through the property setters; sharing the same string with the clone is fine
            // because .NET strings are immutable.
            return new DeviceDataInfo() { DeviceDataType = _deviceDataType, IDeviceDataNo = _iDeviceDataNo, IDeviceDataIndex = _iDeviceDataIndex, StrDeviceDataUse = _strDeviceDataUse };
        }
    }
}
