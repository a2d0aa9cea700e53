/*
 * Error for an output format that fails its check; the constructor takes a fixed message text from
 * the resources and needs no arguments.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 出力書式エラー
    /// </summary>
    public class OutputFormatCheckError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutputFormatCheckError()
        {
            MessageText = Resources.OutputFormatCheckErrorMessage;
        }
    }
}
