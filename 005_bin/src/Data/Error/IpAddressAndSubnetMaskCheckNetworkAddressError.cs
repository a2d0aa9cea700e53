/*
 * Pairs the given error code with the IpAddressAndSubnetMaskCheckNetworkAddress resource message
 * and hands both to the DataManagerError base; nothing is formatted into the text.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// IPアドレスとサブネットマスクのネットワークアドレス部がALLON or ALLOFFエラー
    /// </summary>
    public class IpAddressAndSubnetMaskCheckNetworkAddressError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1500;

        public IpAddressAndSubnetMaskCheckNetworkAddressError( AppErrorCode _errorCode)
          : base( _errorCode, Resources.IpAddressAndSubnetMaskCheckNetworkAddressErrorMessage)
        {
        }
    }
}
