/*
 * Reports a recipe file format check failure for a device comment that exceeds its maximum length,
 * tied to a grid row and column. The base class takes the screen ID, unique code and cell
 * position, and this constructor supplies only the message.
 */
using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// レシピファイルフォーマットチェックエラー(デバイスコメントMax長エラー)
    /// </summary>
    public class OpenRecipeFileFormatCheckDeviceCommentMaxLengthError : OpenRecipeFileFormatCheckError
    {
        /// <summary>
        /// エラー発生部署により付与する識別コード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">エラーの発生画面ID</param>
        /// <param name="guiUniqueCode">画面ユニークなエラー識別番号</param>
        /// <param name="row">エラー発生行番号（Gridの行番号）</param>
        /// <param name="col">エラー発生列番号（Gridの列番号）</param>
        /// <param name="arg1">引数１</param>
        public OpenRecipeFileFormatCheckDeviceCommentMaxLengthError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
        : base(guiScreenId, guiUniqueCode, row, col)
        {
            // The base constructor runs first, so this title replaces any title it set; a null
            // arg1 is formatted as an empty string.
            this._errorTitle = String.Format(GalleRex.QD81DL96.HSDLUtil.Properties.Resources.OpenRecipeFileFormatCheckDeviceCommentMaxLengthErrorMessageFormat, arg1);
        }
    }
}
