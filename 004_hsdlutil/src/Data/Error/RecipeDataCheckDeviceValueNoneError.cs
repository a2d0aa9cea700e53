/*
 * Builds the NONE consistency error for one recipe data cell. The row and column indexes are
 * passed to RecipeDataCheckError, and the title comes from a resource format.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// NONEエラー(レシピデータ整合性エラー)クラス
	/// </summary>
	public class RecipeDataCheckDeviceValueNoneError : RecipeDataCheckError
	{
		// クラスコード
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// NONEエラーのコンストラクタ
		/// </summary>
		/// <param name="guiScreenId">GUIスクリーンID</param>		
		/// <param name="guiUniqueCode">GUIユニークコード</param>		
		/// <param name="row">レコードIndex</param>		
		/// <param name="col">列のIndex</param>		
		/// <param name="arg1">メッセージフォーマット引数1(行)</param>
		public RecipeDataCheckDeviceValueNoneError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col, string arg1) :
			base(guiScreenId, guiUniqueCode, row, col)
		{
			// arg1 is text and is not the row index, so the caller decides how the row is
			// displayed in the message.
			this._errorTitle = string.Format(Resources.RecipeDataCheckDeviceValueNoneErrorMessageFormat, arg1);
		}
	}
}
