/*
 * File-overwrite confirmation message that derives from AppConfirm rather than AppError. Its
 * constructor only assigns the FileCnvConvertOverwriteConfirmMessage resource to MessageText.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// ファイル上書き確認クラス
    /// </summary>
    public class FileCnvConvertOverwriteConfirm : AppConfirm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileCnvConvertOverwriteConfirm()
        {
            MessageText = Resources.FileCnvConvertOverwriteConfirmMessage;
        }
    }
}
