/*
 * Error for a recipe data value that fails the 16-digit BCD check. The base class stores the
 * screen ID, unique code, row and column, and the title is then built from a resource format
 * string.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>レシピデータBCD16桁値チェック 制御エラークラス
    /// </summary>
	public class RecipeDataCheckDeviceValueBcd16Error : RecipeDataCheckError
	{
		private const ushort CLASS_CODE = 0x1500;

        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
		public RecipeDataCheckDeviceValueBcd16Error(ushort guiScreenId, ushort guiUniqueCode,
			int row, int col, string arg1)
			: base(guiScreenId, guiUniqueCode,
			row, col)
		{
			// arg1 fills the format placeholder and the result replaces the title the base set; a
			// null arg1 is inserted as empty text.
			_errorTitle = string.Format(Properties.Resources.RecipeDataCheckDeviceValueBcd16ErrorMessageFormat, arg1);
		}
        
	}

}
