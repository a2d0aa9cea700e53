/*
 * Error for a failed bulk delete of the selected recipe blocks. It passes an error icon, the
 * screen ID, the unique code and a fixed resource message to the control-error base.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>選択中レシピブロック一括削除 制御エラークラス
    /// </summary>
	public class RecipeBlockDeleteAllError : CtrlError
	{
		/// <summary>
		/// Holds the same 0x1500 value used by the sibling error classes.
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;
		
        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
		public RecipeBlockDeleteAllError(ushort guiScreenId, ushort guiUniqueCode)
		: base(GuiIconIdType.Error, guiScreenId, guiUniqueCode,
        Properties.Resources.RecipeBlockDeleteAllErrorMessage)
		{
		}
		
	}
	
}
