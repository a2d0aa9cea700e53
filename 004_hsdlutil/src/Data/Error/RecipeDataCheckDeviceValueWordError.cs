/*
 * A recipe data check error that records the row and column through its base class and formats its
 * title from a resource string.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>レシピ設定のデータチェックエラー</summary>
    public class RecipeDataCheckDeviceValueWordError : RecipeDataCheckError
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>コンストラクタ</summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="arg1">エラータイトルのフォーマット用文字列</param>
        public RecipeDataCheckDeviceValueWordError(ushort guiScreenId, ushort guiUniqueCode, int row, int col, string arg1)
            : base(guiScreenId, guiUniqueCode, row, col)
        {
            // The title is built after the base constructor has run, by inserting arg1 into the
            // resource format string and storing the result in the inherited _errorTitle.
            _errorTitle = string.Format(Properties.Resources.RecipeDataCheckDeviceValueWordErrorMessageFormat, arg1);
        }
    }
}
