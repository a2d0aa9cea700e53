/*
 * An error raised when an input file fails the split-file conversion check; the constructor only
 * sets its resource message text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]入力ファイルチェックエラー
    /// </summary>
    public class FileCnvConvertInputFileCheckError : AppError
    {
        /// <summary>
        /// 入力ファイルチェックエラークラス
        /// </summary>
        public FileCnvConvertInputFileCheckError()
        {
            this.MessageText = Resources.FileCnvConvertInputFileCheckErrorMessage;
        }
    }
}
