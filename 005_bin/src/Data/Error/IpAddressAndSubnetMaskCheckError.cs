/*
 * Pairs the caller's error code with the IpAddressAndSubnetMaskCheck resource message and passes
 * both to the DataManagerError base; no values are formatted in.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// IPアドレスとサブネットマスクのエラー
    /// </summary>
    public class IpAddressAndSubnetMaskCheckError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        public IpAddressAndSubnetMaskCheckError(AppErrorCode _errorCode)
          : base(_errorCode, Resources.IpAddressAndSubnetMaskCheckErrorMessage)
        {
        }
    }
}
