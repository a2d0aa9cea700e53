using System;
using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// 連動するコントロールの活性を決めるラジオボタン。
	/// </summary>
	public class CustomRadioButton : RadioButton, IControllable
	{
		/// <summary>
		/// 再描画イベント。
		/// </summary>
		private EventHandler redrawedControls = null;

		/// <summary>
		/// 連動するコントロールの再描画後イベント。
		/// </summary>
		public event EventHandler RedrawedControls
		{
			add { redrawedControls += value; }
			remove { redrawedControls -= value; }
		}

		/// <summary>
		/// 選択されているか。
		/// </summary>
		public bool Value
		{
			get { return Checked; }
			set { Checked = value; }
		}

		/// <summary>
		/// 連動するコントロールを活性にするか（選択時）。
		/// </summary>
		public bool IsControlEnabled
		{
			// Because this follows Checked, RedrawControls applies checked buttons last, so their
			// dependents end enabled.
			get { return Checked; }
		}

		/// <summary>
		/// 再描画後イベントを発生させる。
		/// </summary>
		public void DoRedrawedControls()
		{
			if (redrawedControls != null)
			{
				redrawedControls(this, new EventArgs());
			}
		}
	}
}
