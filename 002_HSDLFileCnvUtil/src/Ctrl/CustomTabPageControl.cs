using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// タブページを持つコントロール（子コントロールは各ページで管理する）。
	/// </summary>
	public class CustomTabPageControl : TabControl
	{
	}
}
