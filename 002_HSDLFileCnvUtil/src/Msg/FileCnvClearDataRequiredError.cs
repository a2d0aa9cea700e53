/*
 * An error for a split-file clear done with no target data selected, carrying its resource message
 * text.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]クリア対象データ未選択エラー
    /// </summary>
    public class FileCnvClearDataRequiredError : AppError
    {
        /// <summary>
        /// クリア対象データ未選択エラークラス
        /// </summary>
        public FileCnvClearDataRequiredError()
        {
            this.MessageText = Resources.FileCnvClearDataRequiredErrorMessage;
        }
    }
}
