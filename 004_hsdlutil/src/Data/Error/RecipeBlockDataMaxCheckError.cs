using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>レシピブロック設定の最大数範囲外チェックエラー</summary>
    public class RecipeBlockDataMaxCheckError : CtrlError
    {
        /// <summary>クラスID</summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>コンストラクタ</summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有コード</param>
        public RecipeBlockDataMaxCheckError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Properties.Resources.RecipeBlockDataMaxCheckErrorMessage)
        {
        }
    }
}
