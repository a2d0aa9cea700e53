using System;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ダイアログ画面の基底クラス
    /// </summary>
    public class DialogForm : Form
    {
        /// <summary>Enterキーで押すボタン</summary>
        private Button dialogAcceptButton;

        /// <summary>Escキーで押すボタン</summary>
        private Button dialogCancelButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DialogForm()
        {
        }

        /// <summary>
        /// Enterキーで押すボタン
        /// </summary>
        public Button DialogAcceptButton
        {
            get { return dialogAcceptButton; }
            set { dialogAcceptButton = value; }
        }

        /// <summary>
        /// Escキーで押すボタン
        /// </summary>
        public Button DialogCancelButton
        {
            get { return dialogCancelButton; }
            set { dialogCancelButton = value; }
        }

        /// <summary>
        /// Enter/Escキー処理
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && dialogAcceptButton != null && dialogAcceptButton.Enabled && !(ActiveControl is Button))
            {
                dialogAcceptButton.PerformClick();
                return true;
            }
            if (keyData == Keys.Escape && dialogCancelButton != null && dialogCancelButton.Enabled)
            {
                dialogCancelButton.PerformClick();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
