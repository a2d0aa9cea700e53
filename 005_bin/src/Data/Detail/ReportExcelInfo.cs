/*
 * Carries positions and sizes used when writing a report workbook, plus a flag for the 1904 date
 * system. Nothing here computes or checks these values, and Clone gives an independent copy.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail
{
    /// <summary>
    /// 報告書Excel情報
    /// </summary>
    [Serializable]
    public class ReportExcelInfo : ICloneable
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x1142;

        #region フィールド
        // 1904年日付システム
        private bool _b1904Date;

        // SSTオフセット
        private int _iSSTOffet;

        // 文字列追加オフセット
        private int _iStringAddOffset;

        // ワークブックサイズオフセット
        private int _iWorkbookSizeOffset;

        // ワークブック現在サイズ
        private int _iWorkbookCurrentSize;

        // ワークブック上限サイズ
        private int _iWorkbookLimitSize;

        // ワークブックシートオフセット
        private int _iWorkbookSheetOffset;

        // EXTSSTオフセット
        private int _iEXTSSTOffet;
        #endregion

        #region プロパティ
        /// <summary>
        /// When true, the workbook counts dates from 1904 rather than 1900, so the same serial
        /// number maps to a different calendar date.
        /// </summary>
        public bool B1904Date
        {
            get { return _b1904Date; }
            set { _b1904Date = value; }
        }

        public int ISSTOffet
        {
            get { return _iSSTOffet; }
            set { _iSSTOffet = value; }
        }

        public int IStringAddOffset
        {
            get { return _iStringAddOffset; }
            set { _iStringAddOffset = value; }
        }

        public int IWorkbookSizeOffset
        {
            get { return _iWorkbookSizeOffset; }
            set { _iWorkbookSizeOffset = value; }
        }

        /// <summary>
        /// The current and limit sizes are plain values; nothing here keeps the current size at or
        /// below the limit.
        /// </summary>
        public int IWorkbookCurrentSize
        {
            get { return _iWorkbookCurrentSize; }
            set { _iWorkbookCurrentSize = value; }
        }

        public int IWorkbookLimitSize
        {
            get { return _iWorkbookLimitSize; }
            set { _iWorkbookLimitSize = value; }
        }

        public int IWorkbookSheetOffset
        {
            get { return _iWorkbookSheetOffset; }
            set { _iWorkbookSheetOffset = value; }
        }

        public int IEXTSSTOffet
        {
            get { return _iEXTSSTOffet; }
            set { _iEXTSSTOffet = value; }
        }
        #endregion

        #region ICloneメンバー
        public object Clone()
        {
            // Every field is a bool or an int, so the shallow copy from MemberwiseClone already
            // shares nothing with this instance.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
