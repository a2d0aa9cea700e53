/*
 * Builds the error for the device point count check made during replace. The affected item's name
 * appears in the message.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// デバイス点数チェックエラー(置換時)クラス
	/// </summary>
	public class ReplaceDevicePointCheckError : CtrlError
	{
		private const UInt16 CLASS_CODE = 0x1500;						// クラスコード

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="guiScreenId">GUIスクリーンID</param>
		/// <param name="guiUniqueCode">GUIユニークコード</param>
		/// <param name="itemName">項目名</param>
		public ReplaceDevicePointCheckError(UInt16 guiScreenId, UInt16 guiUniqueCode, string itemName) :
			base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
		{
			// The base receives a null message. The title is then set here from the format with
			// itemName, replacing whatever the base set.
			this._errorTitle = string.Format(Resources.ReplaceDevicePointCheckErrorMessageFormat, itemName);
		}
	}
}
