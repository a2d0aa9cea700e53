/*
 * An information message for a completed split-file conversion; its constructor only sets the
 * message text from the resources.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]完了メッセージ
    /// </summary>
    public class FileCnvCompleteInformation : AppInformation
    {
        /// <summary>
        /// 完了メッセージクラス
        /// </summary>
        public FileCnvCompleteInformation()
        {
            this.MessageText = Resources.FileCnvCompleteInformationMessage;
        }
    }
}
