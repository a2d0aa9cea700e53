/*
 * Reports a record-number error found while checking a recipe file's format. The base class stores
 * the screen ID, unique code, row and column. This constructor then replaces the error title with
 * a resource format string that is filled with the record number.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
    /// <summary>レシピファイル書式チェック レコード番号エラー
    /// </summary>
	public class OpenRecipeFileFormatCheckRecordNumberError : OpenRecipeFileFormatCheckError
	{
		private const ushort CLASS_CODE = 0x1500;
		
        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
        /// <param name="row">行</param>
        /// <param name="col">列</param>
        /// <param name="arg1">レコード番号</param>
		public OpenRecipeFileFormatCheckRecordNumberError(ushort guiScreenId, ushort guiUniqueCode,
			int row, int col, string arg1)
		: base(guiScreenId, guiUniqueCode,
        row, col)
		{
			// arg1 fills the format's placeholder. A null arg1 is inserted as an empty string
			// rather than throwing.
			_errorTitle = string.Format(GalleRex.QD81DL96.HSDLUtil.Properties.Resources.OpenRecipeFileFormatCheckRecordNumberErrorMessageFormat, arg1);
		}
		
	}
	
}
