using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
	/// <summary>
	/// エラーメッセージを表すクラス。
	/// </summary>
	public class AppError : AppMessage
	{
		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public AppError()
		{
			// メッセージが表示するボタン。
			MessageBoxButtons = MessageBoxButtons.OK;
			// メッセージに表示するアイコン。
			MessageBoxIcon = MessageBoxIcon.Error;
		}
	}
}
