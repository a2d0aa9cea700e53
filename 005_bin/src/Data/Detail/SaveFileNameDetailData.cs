/*
 * Records whether a value is added to the output file name and which device data index it comes
 * from. Clone copies both fields onto a new instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// ファイル名に付加して出力する詳細情報を保持するデータクラスです。
    /// </summary>
    [Serializable]
    public class SaveFileNameDetailData : ICloneable
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 4426;

        private bool _bAttached;

        private int _iDeviceDataIndex;

        /// <summary>
        /// ファイル名に付加して出力する詳細情報を作成します。
        /// </summary>
        public SaveFileNameDetailData()
        {
            _bAttached = false;
            // Starts at -1, which is not a valid array index. It is set independently of
            // _bAttached, so the flag can be set without an index, and nothing here validates the
            // pair.
            _iDeviceDataIndex = -1;
        }

        /// <summary>
        /// 付加、または付加しないの値を取得または設定します。
        /// </summary>
        public bool BAttached
        {
            get { return _bAttached; }
            set { _bAttached = value; }
        }

        /// <summary>
        /// ファイル名の付加対象のデバイスデータインデックスを取得または設定します。
        /// </summary>
        public int IDeviceDataIndex
        {
            get { return _iDeviceDataIndex; }
            set { _iDeviceDataIndex = value; }
        }

        /// <summary>
        /// このインスタンスのクローンの作成を行います。
        /// </summary>
        /// <returns>作成されたクローン</returns>
        public object Clone()
        {
            // Both fields are value types, so assignment copies them fully.
            SaveFileNameDetailData clone = new SaveFileNameDetailData();
            clone.BAttached = _bAttached;
            clone.IDeviceDataIndex = _iDeviceDataIndex;
            return clone;
        }
    }
}
