/*
 * Builds the error for the comment item name versus project information check during label import.
 * It passes the Error icon, the caller's screen ID, the caller's unique code and a fixed resource
 * message straight to CtrlError.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// コメント項目名とプロジェクト情報比較エラー(ラベル情報インポートのコメント一覧追加時)クラス
	/// </summary>
	public class LabelRelationImportCommentProjectCheckError : CtrlError
    {
		private const UInt16 CLASS_CODE = 0x1500;						// クラスコード

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="guiScreenId">GUIスクリーンID</param>
		/// <param name="guiUniqueCode">GUIユニークコード</param>
		public LabelRelationImportCommentProjectCheckError(UInt16 guiScreenId, UInt16 guiUniqueCode) :
			base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.LabelRelationImportCommentProjectCheckErrorMessage)
		{
		}
	}
}
