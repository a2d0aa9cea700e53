/*
 * Pairs the given error code with the IpAddressAndSubnetMaskCheckHostAddress resource message and
 * passes both to DataManagerError; the text takes no inserted values.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// IPアドレスとサブネットマスクのホスト部がALLON or ALLOFFエラー
    /// </summary>
    public class IpAddressAndSubnetMaskCheckHostAddressError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1500;

        public IpAddressAndSubnetMaskCheckHostAddressError( AppErrorCode _errorCode)
          : base( _errorCode, Resources.IpAddressAndSubnetMaskCheckHostAddressErrorMessage)
        {
        }
    }
}
