/*
 * Pairs the given error code with the FtpCheckErrorMessage resource text; no arguments are
 * formatted into that message.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// FTPエラー
    /// </summary>
    public class FtpMaxCheckError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1500;

        public FtpMaxCheckError(AppErrorCode _errorCode)
          : base(_errorCode, Resources.FtpCheckErrorMessage)
        {
        }
    }
}
