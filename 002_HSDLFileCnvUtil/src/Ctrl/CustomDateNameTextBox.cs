using System.ComponentModel;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// 日時列名入力テキストボックス。
	/// </summary>
	public class CustomDateNameTextBox : CustomTextBox
	{
		/// <summary>
		/// コンテナ付きコンストラクタ。
		/// </summary>
		/// <param name="container">コンテナ。</param>
		public CustomDateNameTextBox(IContainer container)
			: base(container)
		{
		}
	}
}
