/*
 * Reports an address error by putting the address value into the AddressRangeErrorMessage resource
 * text.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 下位ネットワークアドレスのエラー
    /// </summary>
    public class AddressRangeError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        /// <summary>
        /// uiAddress is turned into text with ToString() before string.Format inserts it.
        /// </summary>
        public AddressRangeError( AppErrorCode _errorCode, uint uiAddress)
          : base(_errorCode, string.Format(Resources.AddressRangeErrorMessage, uiAddress.ToString()))
        {
        }
    }
}
