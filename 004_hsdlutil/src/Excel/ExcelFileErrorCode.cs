/*
 * Builds the error code for Excel file errors. The icon, screen, GUI code, library and function
 * identifiers are fixed at 1, 0, 0, 2 and 3, and only the library unique code comes from the
 * caller.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// エラーコードクラス
    /// </summary>
    public class ExcelFileErrorCode : AppErrorCode
    {
        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="libraryUniqueCode">ライブラリU固有コード</param>
        public ExcelFileErrorCode(
            UInt16 libraryUniqueCode)
        {
            _guiIconId = 1;
            _guiScreenId = 0;
            _guiUniqueCode = 0;
            _libraryId = 2;
            _libraryFunctionId = 3;
            _libraryUniqueCode = libraryUniqueCode;
        }
        #endregion //パブリック メソッド
    }
}
