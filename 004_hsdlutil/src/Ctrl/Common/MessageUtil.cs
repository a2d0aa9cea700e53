/*
 * Shows an information message box owned by the given control, moving the call onto that control's
 * UI thread first when it comes from another thread.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtilBase.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
	/// <summary>
	/// メッセージ処理ユーティリティ
	/// </summary>
	public static class MessageUtil
	{
		/// <summary>
		/// 情報メッセージの表示デリゲート
		/// </summary>
		/// <param name="owner">親コントロール</param>
		/// <param name="message">メッセージ</param>
		private delegate void ShowMessageDelegate(Control owner, String message);

		/// <summary>
		/// 情報メッセージを表示します。
		/// </summary>
		/// <param name="owner">親コントロール</param>
		/// <param name="message">メッセージ</param>
		public static void ShowInformationMessage(Control owner, String message)
		{
			// Invoke runs this same method again on the control's thread and waits for it to
			// return; on that second pass InvokeRequired is false, so the else branch shows the
			// box.
			if (owner.InvokeRequired)
			{
				// 別スレッドからの呼び出しの場合
				owner.Invoke(new ShowMessageDelegate(ShowInformationMessage), owner, message);
			}
			else
			{
				CustomMessageBox.Show(owner, message, Resources.HSDL_UTL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
