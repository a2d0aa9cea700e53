/*
 * Error object that pairs a caller-supplied AppErrorCode with the fixed localized message for the
 * extended general logging count check, passing both to DataManagerError.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail.Error
{
    public class NumberExGeneralLoggingCheckError : DataManagerError
    {
        /// <summary>
        /// エラーレスポンス
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public NumberExGeneralLoggingCheckError(AppErrorCode errorCode)
            : base(errorCode, Properties.Resources.NumberExGeneralLoggingCheckErrorMessage)
        {
        }
    }
}
