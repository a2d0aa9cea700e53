using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// グループボックス。
	/// </summary>
	public class CustomGroupBox : GroupBox
	{
	}
}
