using System;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>
    /// レシピの変更を取消して別のレシピを指定した場合のファイル書式チェックエラー。
    /// 「データ件数」の項目で値が上限値以上
    /// </summary>
    public class OpenRecipeFileFormatCheckDataCountMaxError : OpenRecipeFileFormatCheckError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">画面内固有コード</param>
        /// <param name="row">csvファイルの行</param>
        /// <param name="col">csvファイルの列</param>
        public OpenRecipeFileFormatCheckDataCountMaxError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
            // This runs after the base constructor, so this message replaces whatever title the
            // base set; row and col are handled only by the base.
            _errorTitle = Properties.Resources.OpenRecipeFileFormatCheckDataCountMaxErrorMessage;
        }
    }
}
