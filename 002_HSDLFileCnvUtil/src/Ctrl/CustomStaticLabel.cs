using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// 項目名ラベル。
	/// </summary>
	public class CustomStaticLabel : Label
	{
	}
}
