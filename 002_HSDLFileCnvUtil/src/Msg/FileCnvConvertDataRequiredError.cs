/*
 * An error for a split-file conversion started without the required data entered, carrying its
 * message text from the resources.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]データ未入力エラー
    /// </summary>
    public class FileCnvConvertDataRequiredError : AppError
    {
        /// <summary>
        /// データ未入力エラークラス
        /// </summary>
        public FileCnvConvertDataRequiredError()
        {
            this.MessageText = Resources.FileCnvConvertDataRequiredErrorMessage;
        }
    }
}
