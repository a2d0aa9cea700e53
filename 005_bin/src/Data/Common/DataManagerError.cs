
/*
 * Error type for data management failures, built from an error code and a title.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    //
    //	Description : データ管理関連を扱うエラークラスです。
    //
    public class DataManagerError : AppError
    {
        private const ushort CLASS_CODE = 0x1003;
        /// <summary>
        /// Passes both arguments unchanged to the AppError constructor, without checks.
        /// </summary>
        public DataManagerError(AppErrorCode errorCode, string errorTitle)
        : base(errorCode, errorTitle)
        {
        }
    }
}
