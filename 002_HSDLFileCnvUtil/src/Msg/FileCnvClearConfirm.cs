/*
 * Confirmation message that takes its text from the FileCnvClearConfirmMessage resource and
 * inherits the OK/Cancel question box from AppConfirm.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// ファイル変換クリア確認
    /// </summary>
    public class FileCnvClearConfirm : AppConfirm
    {
        public FileCnvClearConfirm()
        {
            MessageText = Resources.FileCnvClearConfirmMessage;

        }
    }
}
