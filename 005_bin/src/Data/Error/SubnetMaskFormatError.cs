/*
 * Pairs the error code with the SubnetMaskFormatErrorMessage resource text and passes both to the
 * DataManagerError base unchanged.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// サブネットマスクのフォーマットのエラー
    /// </summary>
    public class SubnetMaskFormatError : DataManagerError
    {
        //クラスコード
        private const ushort CLASS_CODE = 0x1502;

        public SubnetMaskFormatError(AppErrorCode _errorCode)
          : base(_errorCode, Resources.SubnetMaskFormatErrorMessage)
        {
        }
    }
}
