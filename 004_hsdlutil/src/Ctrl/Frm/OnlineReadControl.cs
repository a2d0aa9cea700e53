using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
	/// <summary>
	/// 読出しの非同期ファイル取得に渡すユーザ状態（完了イベントで読出し画面を取り出す）
	/// </summary>
	public class OnlineReadControl
	{
		// Controlオブジェクト
		private Control controlObject;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="ct">Controlオブジェクト</param>
		public OnlineReadControl(Control ct)
		{
			// Holds the form so the completion handler can reach it through sender; it is set only
			// here and never changes.
			controlObject = ct;
		}

		/// <summary>
		/// Controlオブジェクト
		/// </summary>
		public Control ControlObject
		{
			get
			{
				return controlObject;
			}
		}
	}
}
