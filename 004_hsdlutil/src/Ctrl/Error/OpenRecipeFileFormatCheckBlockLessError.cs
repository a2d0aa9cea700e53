using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error
{
	/// <summary>
	/// ブロック数不足エラー(レシピファイル開封エラー)クラス
	/// </summary>
	public class OpenRecipeFileFormatCheckBlockLessError : OpenRecipeFileFormatCheckError
	{
		// クラスコード
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// ブロック数不足エラーのコンストラクタ
		/// </summary>
		/// <param name="guiScreenId">GUIスクリーンID</param>		
		/// <param name="guiUniqueCode">GUIユニークコード</param>		
		/// <param name="row">レコード位置</param>
		/// <param name="col">列位置</param>
		/// <param name="arg1">メッセージフォーマット引数1(レシピ名)</param>
		/// <param name="arg2">メッセージフォーマット引数2(ブロック名)</param>
		public OpenRecipeFileFormatCheckBlockLessError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col, string arg1, string arg2) :
			base(guiScreenId, guiUniqueCode, row, col)
		{
			// The resource format takes the recipe name first and the block name second, so
			// swapping arg1 and arg2 swaps them in the message; the title is fixed here.
			this._errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckBlockLessErrorMessageFormat, arg1, arg2);
		}
		
	}
}
