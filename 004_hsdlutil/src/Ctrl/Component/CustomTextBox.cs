/*
 * Base text box for checked input. OnKeyPress drops characters that the overridable KeyCheck
 * rejects. OnValidating runs CheckText, which applies the required-field rule and then the
 * overridable Check; on failure it shows the error and restores the last accepted text. While
 * disabled, the box displays nothing and keeps its text in backupEnabled. StringValue reads and
 * writes that hidden copy, so callers see the real value whatever Enabled is.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using GalleRex.QD81DL96.HSDLUtil.Data.Error;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Component
{
    /// <summary>
    /// 入力チェック付きテキストボックスの基底クラス
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>クラスコード</summary>
        private const ushort CLASS_CODE = 0x0201;

        /// <summary>無効中に保持するテキスト(無効中は表示を空にする)</summary>
        protected string backupEnabled = "";

        /// <summary>無効中(OnEnabledChanged で受けた状態。Mono の ShowDialog が親フォームを無効にした分は DialogForm が伝えない)</summary>
        private bool isDisabled = false;

        /// <summary>最後にチェックを通ったテキスト</summary>
        private string backupText = "";

        /// <summary>項目名(エラーメッセージ用)</summary>
        private string itemName = "";

        /// <summary>必須入力</summary>
        private bool isRequired = false;

        public CustomTextBox()
        {
        }

        public CustomTextBox(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 項目名
        /// </summary>
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        /// <summary>
        /// 必須入力
        /// </summary>
        public bool IsRequired
        {
            get { return isRequired; }
            set { isRequired = value; }
        }

        /// <summary>
        /// 文字列値(無効中は保持しているテキスト)
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringValue
        {
            // While disabled, Text is blank, so the hidden copy holds the real value.
            get { return isDisabled ? backupEnabled : Text; }
            set
            {
                if (!isDisabled)
                {
                    Text = value;
                }
                else
                {
                    backupEnabled = value;
                }
                // A value set by code counts as accepted, so a later failed check reverts to it
                // and not to an older value.
                backupText = value;
            }
        }

        /// <summary>
        /// 入力文字チェック(1文字)
        /// </summary>
        protected virtual bool KeyCheck(char c)
        {
            return true;
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        protected virtual AppCheckResult Check(string text)
        {
            return new AppCheckResult();
        }

        /// <summary>
        /// 入力文字チェック(文字列)
        /// </summary>
        public bool KeyCheck(string text)
        {
            // Lets a whole string be tested against the same per-character rule used for typing;
            // an empty string passes.
            foreach (char c in text)
            {
                if (!KeyCheck(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 入力値チェック(必須チェックを含む)
        /// </summary>
        public AppCheckResult CheckText(string text)
        {
            // Empty text never reaches Check: it is an error only when IsRequired is set and is
            // accepted otherwise, so subclass Check methods only ever see non-empty text from
            // here.
            if (text.Length == 0)
            {
                if (isRequired)
                {
                    return new AppCheckResult(new DataRequiredError(CLASS_CODE, 0, itemName));
                }
                return new AppCheckResult();
            }
            return Check(text);
        }

        /// <summary>
        /// 現在のテキストをチェック済みの値として覚える
        /// </summary>
        public void BackupText()
        {
            backupText = StringValue;
        }

        /// <summary>
        /// 入力中のテキストをチェックし、エラーならメッセージを出して元の値に戻す
        /// </summary>
        /// <returns>エラーなしなら true</returns>
        public bool TextBoxValidating()
        {
            // Disabled or read-only boxes are not checked, so focus can always leave them.
            if (!Enabled || ReadOnly)
            {
                return true;
            }
            // Text is checked rather than StringValue, since the box is enabled at this point.
            AppCheckResult result = CheckText(Text);
            if (result.IsError)
            {
                result.ShowMessageBox(FindForm(), CLASS_CODE, 0);
                // グリッドのエディタは編集中のセルの値(編集前の値)に戻す
                C1FlexGrid grid = Parent as C1FlexGrid;
                // Convert.ToString turns a null cell value into an empty string.
                Text = grid != null ? Convert.ToString(grid[grid.Row, grid.Col], CultureInfo.CurrentCulture) : backupText;
                // Selecting everything lets the user retype at once after closing the message.
                SelectAll();
                return false;
            }
            // Only text that passed becomes the value to restore after a later failure.
            backupText = Text;
            return true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as Backspace always pass, so the editing keys keep working
            // whatever KeyCheck allows.
            if (!char.IsControl(e.KeyChar) && !KeyCheck(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!TextBoxValidating())
            {
                // Cancelling keeps focus in the box until a valid value is entered or the text is
                // restored.
                e.Cancel = true;
            }
            base.OnValidating(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Going disabled saves the visible text and blanks the box; going enabled puts the
            // saved text back, so StringValue writes made while disabled appear on re-enable.
            isDisabled = !Enabled;
            if (Enabled)
            {
                Text = backupEnabled;
            }
            else
            {
                backupEnabled = Text;
                Text = "";
            }
            base.OnEnabledChanged(e);
        }
    }
}
