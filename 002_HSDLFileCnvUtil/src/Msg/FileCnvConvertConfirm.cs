/*
 * A confirmation asked before a split-file conversion; its constructor only loads the prompt text
 * from the project resources.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]変換確認
    /// </summary>
    public class FileCnvConvertConfirm : AppConfirm
    {
        /// <summary>
        /// 変換確認クラス
        /// </summary>
        public FileCnvConvertConfirm()
        {
            this.MessageText = Resources.FileCnvConvertConfirmMessage;
        }
    }
}
