/*
 * Holds the free-space monitoring settings for a CompactFlash card: whether the threshold is
 * watched, whether it is measured as a percentage or as an absolute size, and a threshold value
 * for each mode. The class is serializable and cloneable, and Clone copies every field into a new
 * instance.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// CompactFlash情報クラス
    /// </summary>
    [Serializable()]
    public class CompactFlashData : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 4380;
        /// <summary>
        /// 空き容量のThreshold値を監視する
        /// </summary>
        private bool _bFreeSpace;
        /// <summary>
        /// 空き容量の監視方法(Percent：割合、Size：絶対値)
        /// </summary>
        private FreeSpaceType _freeSpaceType;
        /// <summary>
        /// 空き容量のThreshold値(%)
        /// </summary>
        private int _iPercent;
        /// <summary>
        /// 空き容量のThreshold値
        /// </summary>
        private int _iSize;

        /// <summary>
        /// Defaults are monitoring off, percentage mode, a 10 percent threshold and a size
        /// threshold of 500. Both threshold values are kept whichever mode is selected.
        /// </summary>
        public CompactFlashData()
        {
            _bFreeSpace = false;
            _freeSpaceType = FreeSpaceType.Percent;
            _iPercent = 10;
            _iSize = 500;
        }

        /// <summary>
        /// 空き容量のThreshold値を監視する
        /// </summary>
        public bool BFreeSpace
        {
            get { return _bFreeSpace; }
            set { _bFreeSpace = value; }
        }

        /// <summary>
        /// 空き容量の監視方法(Percent：割合、Size：絶対値)
        /// </summary>
        public FreeSpaceType FreeSpaceType
        {
            get { return _freeSpaceType; }
            set { _freeSpaceType = value; }
        }

        /// <summary>
        /// 空き容量のThreshold値(%)
        /// </summary>
        public int IPercent
        {
            get { return _iPercent; }
            // The setter does no range check, so any int is stored as given.
            set { _iPercent = value; }
        }

        /// <summary>
        /// 空き容量のThreshold値
        /// </summary>
        public int ISize
        {
            get { return _iSize; }
            set { _iSize = value; }
        }

        /// <summary>
        /// The copy starts from the constructor defaults, and then all four fields are overwritten.
        /// The result is typed as object, so callers must cast it back to CompactFlashData.
        /// </summary>
        public object Clone()
        {
            CompactFlashData _clone = new CompactFlashData();
            _clone.BFreeSpace = this._bFreeSpace;
            _clone.FreeSpaceType = this._freeSpaceType;
            _clone.IPercent = this._iPercent;
            _clone.ISize = this._iSize;
            return _clone;
        }

    }
}
