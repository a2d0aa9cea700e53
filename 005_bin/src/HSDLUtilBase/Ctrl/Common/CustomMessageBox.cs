/*
 * Shows a modal dialog in place of the standard message box. Show creates an instance, shows it
 * modally and returns the DialogResult of the pressed button, disposing the form afterwards. The
 * constructor lays out a two-column table: the icon from GetIcon and the text sit in the first
 * row, and a right-aligned button row spans both columns below. GetResults turns the requested
 * button set into an ordered array of results. The first entry of that array becomes the default
 * button, and a Cancel entry, or a lone button, handles Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtilBase.Ctrl.Common
{
    /// <summary>
    /// アプリケーション共通のメッセージボックス
    /// </summary>
    public class CustomMessageBox : Form
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 7;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">表示テキスト</param>
        /// <param name="caption">タイトル</param>
        /// <param name="buttons">表示ボタン</param>
        /// <param name="icon">アイコン</param>
        protected CustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.Text = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            // CenterParent is the default; Show switches to CenterScreen when no owner is given,
            // since there is then no parent to center on.
            this.StartPosition = FormStartPosition.CenterParent;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel panel = new TableLayoutPanel();
            panel.AutoSize = true;
            panel.ColumnCount = 2;
            panel.Padding = new Padding(12);

            PictureBox picture = new PictureBox();
            picture.Size = new Size(32, 32);
            picture.Image = GetIcon(icon);
            panel.Controls.Add(picture, 0, 0);

            Label label = new Label();
            label.AutoSize = true;
            // A width of 600 with height 0 makes the label wrap at 600 pixels while growing
            // downward without a height limit.
            label.MaximumSize = new Size(600, 0);
            // AppError は改行・タブを「\\r」「\\t」の文字で組み立てるため、表示用に変換する
            label.Text = (text ?? "").Replace("\\r", "\r\n").Replace("\\t", "\t");
            panel.Controls.Add(label, 1, 0);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
            buttonPanel.AutoSize = true;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.WrapContents = false;
            buttonPanel.Anchor = AnchorStyles.Right;
            DialogResult[] results = GetResults(buttons);
            // Buttons are added last to first into a right-to-left flow, so the first added sits
            // at the right edge. For YesNoCancel, Cancel lands rightmost and the row reads Yes,
            // No, Cancel from left to right.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                // The caption is the enum name, such as "OK" or "Yes".
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                button.TabIndex = i; // the first button has the focus, as in a message box
                buttonPanel.Controls.Add(button);
                if (i == 0)
                {
                    // Enter presses the first result, for example OK or Yes.
                    this.AcceptButton = button;
                }
                // For OKCancel, YesNoCancel and RetryCancel, the Cancel button takes Escape; a
                // lone OK button takes it too. YesNo and AbortRetryIgnore get no cancel button.
                if (results[i] == DialogResult.Cancel || results.Length == 1)
                {
                    this.CancelButton = button;
                }
            }
            panel.Controls.Add(buttonPanel, 0, 1);
            panel.SetColumnSpan(buttonPanel, 2);
            this.Controls.Add(panel);
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (CustomMessageBox messageBox = new CustomMessageBox(text, caption, buttons, icon))
            {
                if (owner == null)
                {
                    messageBox.StartPosition = FormStartPosition.CenterScreen;
                }
                // With a null owner ShowDialog runs without a parent window; the using block
                // disposes the form and its controls once the dialog closes.
                return messageBox.ShowDialog(owner);
            }
        }

        /// <summary>
        /// ボタン種別から結果の並びを返す
        /// </summary>
        private static DialogResult[] GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                // OK and any other value fall back to a single OK button.
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// アイコン種別からアイコン画像を返す
        /// </summary>
        private static Image GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                // None and any unlisted value give no image, but the picture box still takes its
                // 32 by 32 space.
                default:
                    return null;
            }
        }
    }
}
