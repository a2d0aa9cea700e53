/*
 * Reports a gateway error by formatting the offending address into the GatewayTopRangeErrorMessage
 * resource text.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ゲートウェイの先頭のエラー
    /// </summary>
    public class GatewayTopRangeError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        /// <summary>
        /// uiAddress is turned into text with ToString() before it fills the format string.
        /// </summary>
        public GatewayTopRangeError(AppErrorCode _errorCode, uint uiAddress)
          : base(_errorCode, string.Format(Resources.GatewayTopRangeErrorMessage, uiAddress.ToString()))
        {
        }
    }
}
