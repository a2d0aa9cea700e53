/*
 * Holds an integer CPU index and an array of DeviceReplaceDetailInfo entries, and Clone makes a
 * copy whose array and each non-null entry are separate objects from the source. A new instance
 * starts with index 0 and 32 empty slots. The array property returns and accepts the live array
 * reference, so callers share it, and only Clone gives an independent copy.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// トレースアドレス変換リスト更新情報。
    /// </summary>
    [Serializable]
    public class DeviceReplaceInfo : ICloneable
    {
        #region エラーコード

        /// <summary>
        /// クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1109;

        #endregion

        /// <summary>
        /// データ変換対象CPU。
        /// </summary>
        private Int32 _iAccessCpuIndex;

        /// <summary>
        /// 更新情報配列。
        /// </summary>
        private DeviceReplaceDetailInfo[] _deviceReplaceDetailInfoArray;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public DeviceReplaceInfo()
        {
            _iAccessCpuIndex = 0;
            // Each of the 32 slots starts as null, and callers fill them through the array
            // property.
            _deviceReplaceDetailInfoArray = new DeviceReplaceDetailInfo[32];
        }

        /// <summary>
        /// データ変換対象CPU。
        /// </summary>
        public Int32 IAccessCpuIndex
        {
            get { return _iAccessCpuIndex; }
            set { _iAccessCpuIndex = value; }
        }

        /// <summary>
        /// 更新情報配列。
        /// </summary>
        public DeviceReplaceDetailInfo[] DeviceReplaceDetailInfoArray
        {
            get { return _deviceReplaceDetailInfoArray; }
            set { _deviceReplaceDetailInfoArray = value; }
        }

        /// <summary>
        /// 自分自身のオブジェクトのディープコピーを行う。
        /// </summary>
        /// <returns>本オブジェクトのコピー</returns>
        public Object Clone()
        {
            // 自分自身のオブジェクト生成
            DeviceReplaceInfo myDeviceReplaceInfo = new DeviceReplaceInfo();
            myDeviceReplaceInfo.IAccessCpuIndex = this._iAccessCpuIndex;
            // The copy's array is sized from the source and replaces the 32-slot default, so a
            // source holding a 10-entry array yields a 10-entry copy. Reading Length here needs
            // the source array to be non-null.
            myDeviceReplaceInfo.DeviceReplaceDetailInfoArray = new DeviceReplaceDetailInfo[this._deviceReplaceDetailInfoArray.Length];

            // オブジェクト配列のディープコピー
            for (int i = 0; i < this._deviceReplaceDetailInfoArray.Length; i++)
            {
                // Null slots stay null in the copy, because Clone is only called on non-null
                // entries.
                if (this._deviceReplaceDetailInfoArray[i] != null)
                {
                    myDeviceReplaceInfo.DeviceReplaceDetailInfoArray[i] = (DeviceReplaceDetailInfo)this._deviceReplaceDetailInfoArray[i].Clone();
                }
                else
                {
                    myDeviceReplaceInfo.DeviceReplaceDetailInfoArray[i] = null;
                }
            }
            return myDeviceReplaceInfo;
        }
    }
}
