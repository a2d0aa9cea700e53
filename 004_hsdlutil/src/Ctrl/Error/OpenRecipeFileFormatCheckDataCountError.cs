using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// OpenRecipeFileFormatCheckDataCountErrorクラス
    /// </summary>
    public class OpenRecipeFileFormatCheckDataCountError : OpenRecipeFileFormatCheckError
    {
        /// <summary>
        /// CLASSコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面ID</param>
        /// <param name="guiUniqueCode">GUI固有コード</param>
        /// <param name="row">行番号</param>
        /// <param name="col">列番号</param>
        /// <param name="arg1">エラーパラメータ1</param>
        public OpenRecipeFileFormatCheckDataCountError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
            // arg1 fills placeholder {0} of the resource format. A null arg1 prints as empty text,
            // and any higher placeholder index in the format throws FormatException.
            _errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckDataCountErrorMessageFormat, arg1);
        }
    }
}
