/*
 * Message dialog laid out in code and used in place of the standard one. The constructor places an
 * optional 32×32 system icon at the left, then a wrapping label, then one button per result,
 * aligned right along the bottom. Every margin and size is a resource string parsed as an
 * invariant integer. Show builds the dialog, runs it modally and disposes it, returning the result
 * of the button pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// メッセージボックス。配置の寸法とボタンの文言はリソースから取る。
	/// </summary>
	public class CustomMessageBox : Form
	{
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		private CustomMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			// Without an icon, the label moves left to where the icon would start.
			int left = Size(Resources.CustomMessageBoxLabelAreaLeft);
			Icon iconImage = GetIcon(icon);
			if (iconImage != null)
			{
				PictureBox picture = new PictureBox();
				picture.Image = iconImage.ToBitmap();
				picture.SetBounds(Size(Resources.CustomMessageBoxIconAreaLeft), Size(Resources.CustomMessageBoxIconAreaTop), 32, 32);
				Controls.Add(picture);
			}
			else
			{
				left = Size(Resources.CustomMessageBoxIconAreaLeft);
			}

			Label label = new Label();
			label.AutoSize = true;
			// A height of 0 means no height limit, so the text wraps at 480 pixels and grows
			// downward.
			label.MaximumSize = new Size(480, 0);
			label.Text = text;
			label.Location = new Point(left, Size(Resources.CustomMessageBoxLabelAreaTop));
			Controls.Add(label);
			Size textSize = label.GetPreferredSize(label.MaximumSize);
			// Mono の AutoSize は折り返した高さを取らない: 測った大きさにする
			label.AutoSize = false;
			label.Size = textSize;

			List<Button> buttonList = new List<Button>();
			foreach (DialogResult result in GetResults(buttons))
			{
				Button button = new Button();
				button.Text = GetButtonText(result);
				button.DialogResult = result;
				button.Size = new Size(Size(Resources.CustomMessageBoxButtonWidth), Size(Resources.CustomMessageBoxButtonHeight));
				buttonList.Add(button);
			}
			int buttonInterval = Size(Resources.CustomMessageBoxButtonInterval);
			// n buttons of width w with gap g take n*(w+g)-g; for example, 2 buttons of 75 with
			// gap 6 take 2*81-6 = 156. GetResults always returns at least one button, so index 0
			// exists.
			int buttonsWidth = buttonList.Count * (buttonList[0].Width + buttonInterval) - buttonInterval;
			// The width is the largest of three values: the minimum width, the label extent plus
			// its right margin, and the button row with the right margin on both sides.
			int width = Math.Max(Size(Resources.CustomMessageBoxClientWidthMin),
				Math.Max(left + textSize.Width + Size(Resources.CustomMessageBoxLabelAreaRightInterval), buttonsWidth + 2 * Size(Resources.CustomMessageBoxButtonAreaRightInterval)));
			// The button row starts under whichever is taller, the label or the icon, plus a gap.
			int buttonTop = Math.Max(label.Top + textSize.Height, iconImage != null ? Size(Resources.CustomMessageBoxIconAreaTop) + 32 : 0) + Size(Resources.CustomMessageBoxLabelAreaUnderInterval);
			// When the minimum height wins, the buttons are still placed from the bottom edge, not
			// at buttonTop.
			int height = Math.Max(Size(Resources.CustomMessageBoxClientHeightMin), buttonTop + buttonList[0].Height + Size(Resources.CustomMessageBoxButtonAreaUnderInterval));
			ClientSize = new Size(width, height);
			// x starts so that the last button ends exactly at the right margin.
			int x = width - Size(Resources.CustomMessageBoxButtonAreaRightInterval) - buttonsWidth;
			foreach (Button button in buttonList)
			{
				button.Location = new Point(x, height - Size(Resources.CustomMessageBoxButtonAreaUnderInterval) - button.Height);
				x += button.Width + buttonInterval;
				Controls.Add(button);
			}
			// Enter presses the first button and Esc the last, for example OK and Cancel, or Yes
			// and No; with one OK button both map to it.
			AcceptButton = buttonList[0];
			CancelButton = buttonList[buttonList.Count - 1];
		}

		/// <summary>
		/// メッセージボックスを表示する。
		/// </summary>
		/// <param name="owner">オーナーウィンドウ。</param>
		/// <param name="text">メッセージ。</param>
		/// <param name="caption">タイトル。</param>
		/// <param name="buttons">ボタン。</param>
		/// <param name="icon">アイコン。</param>
		/// <returns>押されたボタン。</returns>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (CustomMessageBox box = new CustomMessageBox(text, caption, buttons, icon))
			{
				// CenterParent needs a parent window, so an ownerless box is centered on the
				// screen instead.
				if (owner == null)
				{
					box.StartPosition = FormStartPosition.CenterScreen;
				}
				return box.ShowDialog(owner);
			}
		}

		/// <summary>
		/// リソースの寸法を数値にする。
		/// </summary>
		private static int Size(string text)
		{
			// A resource that is not an integer makes int.Parse throw and the dialog fails to
			// build.
			return int.Parse(text, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// ボタンの結果の並び。
		/// </summary>
		private static DialogResult[] GetResults(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OKCancel: return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel: return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new DialogResult[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel: return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
				// OK and any value not listed get a single OK button.
				default: return new DialogResult[] { DialogResult.OK };
			}
		}

		/// <summary>
		/// ボタンの文言。
		/// </summary>
		private static string GetButtonText(DialogResult result)
		{
			switch (result)
			{
				case DialogResult.OK: return Resources.CustomMessageBoxButtonOKText;
				case DialogResult.Cancel: return Resources.CustomMessageBoxButtonCancelText;
				case DialogResult.Abort: return Resources.CustomMessageBoxButtonAbortText;
				case DialogResult.Retry: return Resources.CustomMessageBoxButtonRetryText;
				case DialogResult.Ignore: return Resources.CustomMessageBoxButtonIgnoreText;
				case DialogResult.Yes: return Resources.CustomMessageBoxButtonYesText;
				case DialogResult.No: return Resources.CustomMessageBoxButtonNoText;
				// Each result that GetResults produces has its own case above.
				default: return Resources.CustomMessageBoxButtonNoneText;
			}
		}

		/// <summary>
		/// アイコンの画像。
		/// </summary>
		private static Icon GetIcon(MessageBoxIcon icon)
		{
			switch (icon)
			{
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Warning: return SystemIcons.Warning;
				case MessageBoxIcon.Information: return SystemIcons.Information;
				// The enum aliases share these values, so Hand and Stop show as Error, Exclamation
				// as Warning and Asterisk as Information; None and any other value show no icon.
				default: return null;
			}
		}
	}
}
