/*
 * Modal progress dialog with a fixed layout: a message line, a progress bar and a cancel button.
 * It does no work itself: the caller updates Message and ProgressBarValue and subscribes to
 * CancelClick. The title bar has no control box, so the user stops the work only through the
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// 処理の進捗を表示し、取消を受け付けるフォーム。
	/// </summary>
	public class CustomProgressForm : Form
	{
		/// <summary>
		/// メッセージラベル。
		/// </summary>
		private Label messageLabel = new Label();

		/// <summary>
		/// プログレスバー。
		/// </summary>
		private ProgressBar progressBar = new ProgressBar();

		/// <summary>
		/// 取消ボタン。
		/// </summary>
		private Button cancelButton = new Button();

		/// <summary>
		/// 取消ボタン押下イベント。
		/// </summary>
		public event EventHandler CancelClick;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public CustomProgressForm()
		{
			Text = Resources.MessageBoxCaption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 110);
			messageLabel.SetBounds(12, 12, 336, 20);
			progressBar.SetBounds(12, 40, 336, 20);
			cancelButton.SetBounds(273, 72, 75, 25);
			cancelButton.Text = Resources.CustomMessageBoxButtonCancelText;
			cancelButton.Click += cancelButton_Click;
			Controls.AddRange(new Control[] { messageLabel, progressBar, cancelButton });
		}

		/// <summary>
		/// メッセージ。
		/// </summary>
		public string Message
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		/// <summary>
		/// 進捗（0～100）。
		/// </summary>
		public int ProgressBarValue
		{
			get { return progressBar.Value; }
			// ProgressBar.Value throws outside its range, so the value is clamped. With the
			// default 0 to 100, for example, 150 shows as 100 and -5 as 0.
			set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value)); }
		}

		/// <summary>
		/// 取消ボタン押下時、取消を通知する（二度目以降は押せない）。
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			// The button is disabled before the event fires, so a second click cannot notify
			// twice. It stays disabled, and closing the form is left to the subscriber.
			cancelButton.Enabled = false;
			if (CancelClick != null)
			{
				CancelClick(this, e);
			}
		}
	}
}
