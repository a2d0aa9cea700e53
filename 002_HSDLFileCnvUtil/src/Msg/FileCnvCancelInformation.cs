using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
	/// <summary>
	/// 「動作を中止しました。」メッセージクラス。
	/// </summary>
	public class FileCnvCancelInformation : AppInformation
	{
		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public FileCnvCancelInformation()
		{
			// 動作を中止しました。
			MessageText = Resources.FileCnvCancelInformationMessage;
		}
	}
}
