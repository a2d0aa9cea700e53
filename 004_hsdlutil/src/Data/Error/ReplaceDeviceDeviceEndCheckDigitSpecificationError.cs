/*
 * Error for a device-replacement specification at the end of a device. It passes a null message to
 * the control-error base and sets the title afterwards from a resource string.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.FrmCtrl;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>デバイス置換デバイスの後ろ指定チェック仕様エラー
    /// </summary>
	public class ReplaceDeviceDeviceEndCheckDigitSpecificationError : CtrlError
	{
		private const ushort CLASS_CODE = 0x1500;

        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">ユニークコード</param>
		public ReplaceDeviceDeviceEndCheckDigitSpecificationError(ushort guiScreenId, ushort guiUniqueCode)
		: base(GuiIconIdType.Error, guiScreenId, guiUniqueCode,
        null)
		{
			// string.Format gets no arguments, so the resource text is used as it is; it must
			// contain no placeholders, and any braces in it must be doubled.
			this._errorTitle = string.Format(Properties.Resources.ReplaceDeviceDeviceEndCheckDigitSpecificationErrorMessage);
		}
		
	}
}
