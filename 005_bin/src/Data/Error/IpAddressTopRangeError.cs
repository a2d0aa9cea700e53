/*
 * Reports an IP address error by formatting the given address into the
 * IpAddressTopRangeErrorMessage resource text.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// IPアドレスの先頭のエラー
    /// </summary>
    public class IpAddressTopRangeError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        /// <summary>
        /// uiAddress is converted with ToString() before string.Format inserts it.
        /// </summary>
        public IpAddressTopRangeError(AppErrorCode _errorCode, uint uiAddress)
          : base(_errorCode, string.Format( Resources.IpAddressTopRangeErrorMessage, uiAddress.ToString()))
        {
        }
    }
}
