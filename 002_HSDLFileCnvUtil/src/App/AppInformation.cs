using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
	/// <summary>
	/// お知らせメッセージを表すクラス。
	/// </summary>
	public abstract class AppInformation : AppMessage
	{
		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		protected AppInformation()
		{
			// メッセージが表示するボタン。
			MessageBoxButtons = MessageBoxButtons.OK;
			// メッセージに表示するアイコン。
			MessageBoxIcon = MessageBoxIcon.Information;
		}
	}
}
