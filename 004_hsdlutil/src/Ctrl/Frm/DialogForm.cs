/*
 * Base dialog form that maps Enter and Escape to settable accept and cancel buttons. Under Mono,
 * it also keeps ShowDialog's disabling and re-enabling of other forms from reaching their child
 * controls.
 */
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
            // When a button has focus, Enter is left to the base handling so that button is
            // activated instead of the accept button; a disabled or unset accept button also falls
            // through.
            if (keyData == Keys.Enter && dialogAcceptButton != null && dialogAcceptButton.Enabled && !(ActiveControl is Button))
            {
                dialogAcceptButton.PerformClick();
                return true;
            }
            // Unlike Enter, Escape does not check which control has focus.
            if (keyData == Keys.Escape && dialogCancelButton != null && dialogCancelButton.Enabled)
            {
                dialogCancelButton.PerformClick();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>Mono の ShowDialog が他のフォームを Enabled で無効化・復帰した回数（Windows はウィンドウだけを無効化する）</summary>
        private int disabledByShowDialog;

        /// <summary>
        /// Mono では ShowDialog が他のフォームの Enabled を切り替えるが、Windows と同じく子コントロールには伝えない
        /// （グリッドが無効化時の表示切替でデータを退避・復帰してしまうため）
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // 復帰はダイアログの OnFormClosed からも来る（ShowDialog のフレームがない）
            if (Enabled && disabledByShowDialog > 0)
            {
                // A re-enable that pairs with an earlier suppressed disable is swallowed too, so
                // child controls see neither change. Example: two nested dialogs raise the count
                // to 2, and the two re-enables bring it back to 0.
                disabledByShowDialog--;
                return;
            }
            // Skips this method's own frame and searches at most four callers deep for
            // Form.ShowDialog as the source of the change.
            System.Diagnostics.StackFrame[] frames = new System.Diagnostics.StackTrace(1, false).GetFrames();
            for (int i = 0; frames != null && i < frames.Length && i < 4; i++)
            {
                System.Reflection.MethodBase method = frames[i].GetMethod();
                if (method != null && method.Name == "ShowDialog" && method.DeclaringType == typeof(Form))
                {
                    if (!Enabled || disabledByShowDialog > 0)
                    {
                        // After the check above, Enabled is false whenever this runs, so the count
                        // rises by one for each suppressed disable.
                        disabledByShowDialog += Enabled ? -1 : 1;
                        return;
                    }
                }
            }
            // Changes not traced to ShowDialog reach the base class and the child controls as
            // usual.
            base.OnEnabledChanged(e);
        }
    }
}
