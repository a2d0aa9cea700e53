using System.ComponentModel;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// 文字列入力テキストボックス。
	/// </summary>
	public class CustomCharStringTextBox : CustomTextBox
	{
		/// <summary>
		/// コンテナ付きコンストラクタ。
		/// </summary>
		/// <param name="container">コンテナ。</param>
		public CustomCharStringTextBox(IContainer container)
			: base(container)
		{
		}
	}
}
