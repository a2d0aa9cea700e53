/*
 * A confirmation asked before split-file entries are deleted; its constructor only loads the
 * prompt text from the resources.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// [ファイル分割変換]削除確認
    /// </summary>
    public class FileCnvDeleteConfirm : AppConfirm
    {
        /// <summary>
        /// 削除確認クラス
        /// </summary>
        public FileCnvDeleteConfirm()
        {
            this.MessageText = Resources.FileCnvDeleteConfirmMessage;
        }
    }
}
