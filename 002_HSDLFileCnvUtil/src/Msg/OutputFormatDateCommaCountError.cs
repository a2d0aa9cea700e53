/*
 * An error for a wrong number of commas in a date output format, carrying its message text from
 * the resources.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 日付出力書式カンマ数エラー
    /// </summary>
    public class OutputFormatDateCommaCountError : AppError
    {
        /// <summary>
        /// 日付出力書式カンマ数エラークラス
        /// </summary>
        public OutputFormatDateCommaCountError()
        {
            this.MessageText = Resources.OutputFormatDateCommaCountErrorMessage;
        }
    }
}
