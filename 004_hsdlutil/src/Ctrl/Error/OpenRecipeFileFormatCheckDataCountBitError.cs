/*
 * Builds a format-check error for an opened recipe file whose data-count bit width is invalid,
 * passing screen, unique code, row and column to the base class.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// ファイルを開く(書式チェック)エラー データ数のビット数不正
    /// </summary>
    public class OpenRecipeFileFormatCheckDataCountBitError : OpenRecipeFileFormatCheckError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const System.UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        public OpenRecipeFileFormatCheckDataCountBitError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col, string arg1)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
             // arg1 is inserted into the resource format string, and _errorTitle is set after the
             // base constructor has run.
             _errorTitle = string.Format(
                 Properties.Resources.OpenRecipeFileFormatCheckDataCountBitErrorMessageFormat, arg1);
        }
    }
}
