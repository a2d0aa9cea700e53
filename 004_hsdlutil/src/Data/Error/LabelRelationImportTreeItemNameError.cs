/*
 * Builds the error for a duplicate item name during label import. The message is chosen by whether
 * the clash is on the label side or the comment side.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// ラベルの項目名とコメント項目名重複エラー(ラベル情報インポートのツリー画一覧追加時)クラス
	/// </summary>
	public class LabelRelationImportTreeItemNameError : CtrlError
    {
		private const UInt16 CLASS_CODE = 0x1500;						// クラスコード

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="guiScreenId">GUIスクリーンID</param>
		/// <param name="guiUniqueCode">GUIユニークコード</param>
		/// <param name="labelRelationType">ラベル関連種別</param>
		public LabelRelationImportTreeItemNameError(UInt16 guiScreenId, UInt16 guiUniqueCode, LabelRelationType labelRelationType) :
			base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, string.Empty)
		{
			// The base is given an empty message, which this switch always replaces. Label and any
			// other unlisted LabelRelationType value share the label message. Only Comment selects
			// the comment message.
			switch (labelRelationType)
			{
				case LabelRelationType.Label:
				default:
					this._errorTitle = Resources.LabelRelationImportTreeItemNameLabelErrorMessage;
					break;
				case LabelRelationType.Comment:
					this._errorTitle = Resources.LabelRelationImportTreeItemNameCommentErrorMessage;
					break;
			}
		}
	}
}
