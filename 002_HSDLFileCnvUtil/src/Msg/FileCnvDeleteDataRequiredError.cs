/*
 * An error for a split-file delete done with no data selected; the constructor only sets its
 * message text from the resources.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]データ未選択エラー
    /// </summary>
    public class FileCnvDeleteDataRequiredError : AppError
    {
        /// <summary>
        /// データ未選択エラークラス
        /// </summary>
        public FileCnvDeleteDataRequiredError()
        {
            this.MessageText = Resources.FileCnvDeleteDataRequiredErrorMessage;
        }
    }
}
