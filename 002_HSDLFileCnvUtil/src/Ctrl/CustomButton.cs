using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// ボタンコントロールクラス。
	/// </summary>
	public class CustomButton : Button
	{
		/// <summary>
		/// コンポーネントコンテナ。
		/// </summary>
		private IContainer components;

		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public CustomButton()
		{
			InitializeComponent();
		}

		/// <summary>
		/// ボタン押下時のイベント処理メソッド。
		/// </summary>
		/// <param name="e">イベントの引数。</param>
		protected override void OnClick(EventArgs e)
		{
			// Re-entrant clicks are ignored while this button's Click handlers are still running,
			// for example from PerformClick inside a handler.
			if (isLocked == true)
			{
				return;
			}
			isLocked = true;
			try
			{
				base.OnClick(e);
			}
			finally
			{
				isLocked = false;
			}
		}

		/// <summary>
		/// ボタン押下中かどうかを表す変数。
		/// </summary>
		private bool isLocked;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomButton));
			this.SuspendLayout();
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Font = null;
			this.ResumeLayout(false);
		}
	}
}
