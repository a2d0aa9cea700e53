/*
 * Pairs the error code with the IpAddressFormatErrorMessage resource text and gives both to
 * DataManagerError; no values are inserted.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// IPアドレスのフォーマットのエラー
    /// </summary>
    public class IpAddressFormatError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        public IpAddressFormatError(AppErrorCode _errorCode)
          : base(_errorCode, Resources.IpAddressFormatErrorMessage)
        {
        }
    }
}
