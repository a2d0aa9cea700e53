/*
 * An error for an output file that fails the split-file conversion check, carrying its message
 * text from the resources.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]出力ファイルチェックエラー
    /// </summary>
    public class FileCnvConvertOutputFileCheckError : AppError
    {
        /// <summary>
        /// 出力ファイルチェックエラークラス
        /// </summary>
        public FileCnvConvertOutputFileCheckError()
        {
            this.MessageText = Resources.FileCnvConvertOutputFileCheckErrorMessage;
        }
    }
}
