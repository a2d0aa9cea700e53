/*
 * Pairs the error code with the GatewayCheckErrorMessage resource text and passes both to the
 * DataManagerError base unchanged.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ゲートウェイのエラー
    /// </summary>
    public class GatewayCheckError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        public GatewayCheckError(AppErrorCode _errorCode)
         : base(_errorCode, Resources.GatewayCheckErrorMessage)
        {
        }
    }
}
