/*
 * Stores the cell edits to apply to a workbook, keyed by cell address. CellAddressComparer decides
 * when two addresses count as the same key. Add registers a PatchElement, and Find looks one up by
 * address. ConvertToReportExcelCellEditItemList reduces the stored elements to an array of file
 * offsets indexed by layout index. PatchElement holds one edit: the address, the data type, the
 * layout position and the value text.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// バッチデータ管理（パッチ用辞書）クラス
    /// </summary>
    public class PatchData
    {

        // PatchDataに、修正箇所（アドレス、データ、形式）を格納しておく
        private Dictionary<CellAddress, PatchElement> _dictPatchElement = new Dictionary<CellAddress, PatchElement>(new CellAddressComparer());

        /// <summary>
        /// パッチデータ登録
        /// </summary>
        /// <PARAM name="patchElement">パッチデータ</PARAM>
        public void Add(PatchElement patchElement)
        {
            // Any exception from Dictionary.Add is swallowed, including the one for a duplicate
            // key. The first element registered for an address stays and later ones are dropped
            // silently.
            try
            {
                _dictPatchElement.Add(patchElement._cellAddress, patchElement);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 帳票用セル編集アイテムリストに変更
        /// </summary>
        /// <RETURNS>帳票用セル編集アイテムリスト</RETURNS>
        /// <REMARKS>行オフセットおよび列オフセットがないものを抽出</REMARKS>
        public int[] ConvertToReportExcelCellEditItemList()
        {
            // Fixed 64 slots indexed by layout index. Slots with no matching element stay 0, and a
            // layout index outside 0 to 63 throws IndexOutOfRangeException.
            int[] nRet = new int[64];
            foreach (KeyValuePair<CellAddress, PatchElement> cellData in _dictPatchElement)
            {
                // Only elements with a nonzero file offset and no row or column offset are kept.
                // If two of these share a layout index, the one enumerated later overwrites the
                // earlier one.
                if ((cellData.Value._iFileOffset != 0) &&
                    (cellData.Value._iRowOffset == 0) &&
                    (cellData.Value._iColumnOffset == 0))
                {
                    nRet[cellData.Value._iLayoutIndex] = cellData.Value._iFileOffset;
                }
            }
            return nRet;
        }

        /// <summary>
        /// セルアドレスで検索
        /// </summary>
        /// <PARAM name="cellAddress">セルアドレス</PARAM>
        /// <RETURNS>セル情報</RETURNS>
        public PatchElement Find(CellAddress cellAddress)
        {
            PatchElement ret;
            // A missing address returns null instead of throwing.
            if (_dictPatchElement.TryGetValue(cellAddress, out ret))
            {
                return ret;
            }
            return null;
        }
    }

    /// <summary>
    /// バッチデータ要素クラス
    /// </summary>
    public class PatchElement
    {
        /// <summary>セルアドレス</summary>
        public CellAddress _cellAddress;				// ユーザが指定したセルアドレス
        /// <summary>データ形式</summary>
        public DataType _dataType;					// データ形式
        /// <summary>レイアウトIndex</summary>
        public int _iLayoutIndex;
        /// <summary>列オフセット</summary>
        public int _iColumnOffset;					// 該当レイアウトにおける列オフセット
        /// <summary>行オフセット</summary>
        public int _iRowOffset;						// 該当レイアウトにおける行オフセット
        /// <summary>ファイルオフセット</summary>
        public int _iFileOffset;						// 該当レイアウトにおけるファイルオフセット(バイト)
        /// <summary>値(文字列)</summary>
        public string _strValue;						// 該当レイアウトにおける編集値

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PatchElement()
        {
            // Starts with an empty address and an empty value. The offsets and index start at 0,
            // which ConvertToReportExcelCellEditItemList treats as no file offset.
            _cellAddress = new CellAddress();
            _strValue = "";
        }
    }
}
