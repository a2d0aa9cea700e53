/*
 * Error message for a failed file conversion. The constructor only assigns the
 * FileCnvConvertFileErrorMessage resource to the inherited MessageText, with no parameters or
 * formatting.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// ファイル変換エラークラス
    /// </summary>
    public class FileCnvConvertFileError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileCnvConvertFileError()
        {
            MessageText = Resources.FileCnvConvertFileErrorMessage;
        }
    }
}
