using System;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// シート名、セル行、セル列を管理する構造体
    /// </summary>
    public class CellAddress
    {
        /// <summary>
        /// セル列
        /// </summary>
        public int _iCellCol;
        /// <summary>
        /// セル行
        /// </summary>
        public int _iCellRow;
        /// <summary>
        /// シート名
        /// </summary>
        public string _strSheetName;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CellAddress()
        {
            // Empty rather than null because GetHashCode in CellAddressComparer calls GetHashCode
            // on the sheet name.
            _strSheetName = "";
        }
    }

    /// <summary>
    /// シート名、セル行、セル列を比較する
    /// </summary>
    public class CellAddressComparer : System.Collections.Generic.IEqualityComparer<CellAddress>
    {
        /// <summary>
        /// CellAddressが等しいかを返す
        /// </summary>
        /// <param name="x">CellAddress</param>
        /// <param name="y">CellAddress</param>
        /// <returns>等しい:True/等しくない:False</returns>
        public bool Equals(CellAddress x, CellAddress y)
        {
            // The sheet name comparison is ordinal and case-sensitive, so "Sheet1" and "sheet1"
            // are different addresses.
            if ((x._strSheetName == y._strSheetName) && (x._iCellRow == y._iCellRow) && (x._iCellCol == y._iCellCol))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// CellAddressのハッシュコードを返す
        /// </summary>
        /// <param name="obj">CellAddress</param>
        /// <returns>CellAddressクラスのハッシュコード</returns>
        public Int32 GetHashCode(CellAddress obj)
        {
            int iCode;
            // Example: row 3, column 2 gives the sheet-name hash + 3 + 131072. The sum wraps
            // silently in the default unchecked context. Collisions are harmless because Equals
            // compares all three fields.
            iCode = obj._strSheetName.GetHashCode() + obj._iCellRow + (obj._iCellCol * 65536);
            return iCode;
        }
    }
}
