/*
 * Holds a message's text, buttons and icon, and shows them in a CustomMessageBox under the
 * resource caption. Subclasses fill the protected properties in their constructors. ShowMessageBox
 * reads the fields only when called, so the text must be set before then. The icon stays
 * MessageBoxIcon.None unless a subclass sets it.
 */
using System.Text;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
    /// <summary>
    /// アプリ情報管理基底クラス
    /// </summary>
    public abstract class AppMessage
    {
        /// <summary>
        /// メッセージテキスト
        /// </summary>
        private string _messageText = null;

        /// <summary>
        /// メッセージボックスのボタン
        /// </summary>
        private MessageBoxButtons _messageBoxButtons = MessageBoxButtons.OK;


        /// <summary>
        /// メッセージボックスのアイコン
        /// </summary>
        private MessageBoxIcon _messageBoxIcon;

        /// <summary>
        /// メッセージテキスト
        /// </summary>
        protected string MessageText
        {
            get { return _messageText; }
            set { _messageText = value; }
        }

        /// <summary>
        /// メッセージボックスのボタン
        /// </summary>
        protected MessageBoxButtons MessageBoxButtons
        {
            get { return _messageBoxButtons; }
            set { _messageBoxButtons = value; }

        }


        /// <summary>
        /// メッセージボックスのアイコン
        /// </summary>
        protected MessageBoxIcon MessageBoxIcon
        {
            get { return _messageBoxIcon; }
            set { _messageBoxIcon = value; }
        }


        #region "メソッド"

        /// <summary>
        /// メッセージボックス表示
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <returns>ユーザの操作によって特定のメッセージ ボックスから返された値</returns>
        public DialogResult ShowMessageBox(IWin32Window owner)
        {
            // With null or empty text no box appears and Cancel is returned, so callers handle it
            // like a declined prompt.
            if (string.IsNullOrEmpty(_messageText))
            {
                return DialogResult.Cancel;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(_messageText);
            // A CRLF is appended after the text before display.
            sb.Append("\r\n");

            // Returns the button the user pressed, for example OK or Cancel when an AppConfirm
            // subclass set OKCancel.
            return CustomMessageBox.Show(owner, sb.ToString(),
                Resources.MessageBoxCaption, _messageBoxButtons, _messageBoxIcon);
        }
        #endregion


    }
}
