/*
 * Base for the dialogs, whose flow is load, edit, then close. Initialize must run after the
 * designer code: it attaches the shared change handler to the controls through CtrlUtil and hooks
 * FormClosing. On load, derived forms fill the screen through SetDataToScreen, and the dependent
 * controls listed in ControlMap are enabled or disabled. Closing with OK validates the text boxes,
 * then calls GetDataFromScreen and CheckConsistency and keeps the form open on any failure. Any
 * other close asks for confirmation if data changed after loading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Msg;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// フォームの基底クラス。データの画面設定・取得、OK時の検査、取消時の確認を行う。
	/// </summary>
	public class CustomForm : Form
	{
		/// <summary>
		/// 画面のデータが変更されたか。
		/// </summary>
		protected bool _isChanged;

		/// <summary>
		/// 取消時に確認しないか。
		/// </summary>
		private bool _isNotCancelConfirm;

		/// <summary>
		/// ロードが完了したか。
		/// </summary>
		private bool _isLoaded;

		/// <summary>
		/// 連動するコントロールの対応（キーのコントロールの状態で値のコントロールの活性を決める）。
		/// </summary>
		private Dictionary<Control, List<Control>> _controlMap = new Dictionary<Control, List<Control>>();

		/// <summary>
		/// 取消時に確認しないか。
		/// </summary>
		public bool IsNotCancelConfirm
		{
			get { return _isNotCancelConfirm; }
			set { _isNotCancelConfirm = value; }
		}

		/// <summary>
		/// ロードが完了したか。
		/// </summary>
		public bool IsLoaded
		{
			get { return _isLoaded; }
		}

		/// <summary>
		/// 連動するコントロールの対応。
		/// </summary>
		protected Dictionary<Control, List<Control>> ControlMap
		{
			get { return _controlMap; }
		}

		/// <summary>
		/// 初期化する。InitializeComponent の後に呼ぶ。
		/// </summary>
		protected void Initialize()
		{
			CtrlUtil.InitializeControls(this, ControlDataChanged);
			FormClosing += CustomForm_FormClosing;
		}

		/// <summary>
		/// ロード時にデータを画面に設定する。
		/// </summary>
		/// <param name="e">イベントの引数。</param>
		protected override void OnLoad(EventArgs e)
		{
			SetDataToScreen();
			RedrawControls();
			base.OnLoad(e);
			// Loading finishes with no pending change, so the discard check starts clean.
			_isChanged = false;
			// The flag is set last; change events raised while the screen is filled are therefore
			// not counted as user edits.
			_isLoaded = true;
		}

		/// <summary>
		/// Mono はモーダルダイアログの表示中に他のフォームの Enabled を切り替える（Windows はウィンドウだけを無効にする）。
		/// Windows と同じく、子コントロールには活性の変化を伝えない。
		/// </summary>
		/// <param name="e">イベントの引数。</param>
		protected override void OnEnabledChanged(EventArgs e)
		{
		}

		/// <summary>
		/// データを画面に設定する。
		/// </summary>
		protected virtual void SetDataToScreen()
		{
		}

		/// <summary>
		/// 画面のデータを取得する。
		/// </summary>
		protected virtual void GetDataFromScreen()
		{
		}

		/// <summary>
		/// 画面のデータの矛盾を検査する。
		/// </summary>
		/// <param name="isCanceled">処理が中断したか。</param>
		/// <returns>検査結果。</returns>
		protected virtual AppResult CheckConsistency(ref bool isCanceled)
		{
			// The default finds no conflict and leaves isCanceled as it is.
			return new AppResult();
		}

		/// <summary>
		/// 閉じる時の処理（派生クラスで確認などを行う）。
		/// </summary>
		/// <param name="sender">イベントの送信元。</param>
		/// <param name="e">イベントの引数。</param>
		protected virtual void CustomFormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// コントロールの値が変わった時、変更ありとし、連動するコントロールを再描画する。
		/// </summary>
		private void ControlDataChanged(object sender, EventArgs e)
		{
			Control control = sender as Control;
			// Only controls that are keys in ControlMap trigger a redraw; other edits just mark
			// the form changed.
			if (control != null && _controlMap.ContainsKey(control))
			{
				RedrawControls();
			}
			if (_isLoaded)
			{
				_isChanged = true;
			}
		}

		/// <summary>
		/// 連動するコントロールを再描画する。同じコントロールに連動するものがあるため、活性にするものを後にする。
		/// </summary>
		private void RedrawControls()
		{
			List<Control> keyList = new List<Control>(_controlMap.Keys);
			// false sorts before true, so keys that disable their controls run first and keys that
			// enable run last.
			keyList.Sort(delegate(Control x, Control y) { return IsControlEnabled(x).CompareTo(IsControlEnabled(y)); });
			foreach (Control control in keyList)
			{
				CtrlUtil.RedrawControls(control, _controlMap);
			}
		}

		/// <summary>
		/// 連動するコントロールを活性にするか。
		/// </summary>
		private static bool IsControlEnabled(Control control)
		{
			IControllable controllable = control as IControllable;
			// A key that is not IControllable counts as disabling.
			return controllable != null && controllable.IsControlEnabled;
		}

		/// <summary>
		/// 閉じる前に、OKならデータを取得して検査し、取消で変更があれば確認する。
		/// </summary>
		private void CustomForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				bool isCanceled = false;
				CtrlUtil.CheckActiveControl(ActiveControl, ref isCanceled);
				foreach (Control control in CtrlUtil.GetAllControlList(this))
				{
					CustomTextBox textBox = control as CustomTextBox;
					// Validation stops at the first failing box, so only one message is shown;
					// hidden boxes are skipped.
					if (!isCanceled && textBox != null && textBox.Visible)
					{
						textBox.DoValidate(ref isCanceled);
					}
				}
				if (isCanceled)
				{
					e.Cancel = true;
					return;
				}
				// Screen data is read only after every text box has passed, so CheckConsistency
				// sees validated values.
				GetDataFromScreen();
				AppResult result = CheckConsistency(ref isCanceled);
				if (result.IsError)
				{
					result.ShowMessageBox(this);
					e.Cancel = true;
					return;
				}
				// The check can cancel without an error, and the form still stays open.
				if (isCanceled)
				{
					e.Cancel = true;
					return;
				}
			}
			else if (!_isNotCancelConfirm && _isChanged)
			{
				// Any answer but OK keeps the form open. A form with IsNotCancelConfirm set, or
				// one with no edits, closes without asking.
				if (new FormCancelConfirm().ShowMessageBox(this) != DialogResult.OK)
				{
					e.Cancel = true;
					return;
				}
			}
			// The derived hook runs only when this handler has not cancelled, and it may still set
			// e.Cancel itself.
			CustomFormClosing(sender, e);
		}
	}
}
