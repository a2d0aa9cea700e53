/*
 * An error whose only content is the date-time format check message, read from the project
 * resources when the error is created.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 日時書式チェックエラー
    /// </summary>
    public class DateTimeFormatCheckError : AppError
    {
        /// <summary>
        /// 日時書式チェックエラークラス
        /// </summary>
        public DateTimeFormatCheckError()
        {
            this.MessageText = Resources.DateTimeFormatCheckErrorMessage;
        }
    }
}
