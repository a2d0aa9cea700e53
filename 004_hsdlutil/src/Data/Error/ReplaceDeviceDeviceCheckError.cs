/*
 * Raises an error-icon control error with a fixed resource message, tagged with the GUI screen ID
 * and GUI unique code it was raised for.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ReplaceDeviceDeviceCheckErrorクラス
    /// </summary>
    public class ReplaceDeviceDeviceCheckError : CtrlError
    {
        /// <summary>
        /// CLASSコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面ID</param>
        /// <param name="guiUniqueCode">GUI固有コード</param>
        public ReplaceDeviceDeviceCheckError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {
            // The base constructor receives null as its message, and the title is set here
            // afterwards. string.Format with no arguments returns the resource text as is, except
            // that doubled braces collapse and a placeholder such as {0} throws FormatException.
            _errorTitle = string.Format(Resources.ReplaceDeviceDeviceCheckErrorMessage);
        }
    }
}
