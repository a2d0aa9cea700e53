/*
 * Base for confirmation prompts: every derived message shows an OK/Cancel box with a question icon
 * instead of the OK-only default.
 */
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
    /// <summary>
    /// アプリ確認情報基底クラス
    /// </summary>
    public abstract class AppConfirm : AppMessage
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AppConfirm()
        {
            MessageBoxButtons = MessageBoxButtons.OKCancel;
            MessageBoxIcon = MessageBoxIcon.Question;
        }
    }
}
