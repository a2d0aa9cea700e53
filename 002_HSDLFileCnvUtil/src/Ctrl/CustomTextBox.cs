/*
 * Base text box for entry. DoValidate, which CustomForm calls on OK, runs the required check, then
 * CheckKey on each character, then CheckValue. Only on success does it write back the result of
 * Normalize. Subclasses override these virtual hooks, and OnKeyPress uses the same CheckKey to
 * block bad characters while the user types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// テキストボックスの基底クラス。入力文字の検査、値の検査と標準化を行う。
	/// </summary>
	public class CustomTextBox : TextBox
	{
		/// <summary>
		/// 未入力時のエラー（null なら未入力を許す）。
		/// </summary>
		private AppError _requiredError;

		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public CustomTextBox()
		{
		}

		/// <summary>
		/// コンテナ付きコンストラクタ。
		/// </summary>
		/// <param name="container">コンテナ。</param>
		public CustomTextBox(IContainer container)
		{
			// Registering with the designer's container ties this box's disposal to the container.
			container.Add(this);
		}

		/// <summary>
		/// 文字列値。
		/// </summary>
		public string StringValue
		{
			get { return Text; }
			set { Text = value ?? string.Empty; }
		}

		/// <summary>
		/// 未入力時のエラー。
		/// </summary>
		[Browsable(false)]
		public AppError RequiredError
		{
			get { return _requiredError; }
			set { _requiredError = value; }
		}

		/// <summary>
		/// 入力値を検査し、正しければ標準化する。誤りならメッセージを表示して中断する。
		/// </summary>
		/// <param name="isCanceled">中断したか。</param>
		public void DoValidate(ref bool isCanceled)
		{
			// Read-only and disabled boxes are skipped: they neither cancel nor get normalized.
			if (ReadOnly || !Enabled)
			{
				return;
			}
			string text = Text;
			AppResult result;
			// An empty box with no RequiredError falls through to the key and value checks, which
			// may accept it.
			if (_requiredError != null && AppUtil.IsTextEmpty(text))
			{
				result = new AppResult(_requiredError);
			}
			else
			{
				result = CheckKey(text);
				if (!result.IsError)
				{
					result = CheckValue(text);
				}
			}
			if (result.IsError)
			{
				result.ShowMessageBox(FindForm());
				// Focus and selection return to the bad entry, and isCanceled tells CustomForm to
				// stop and keep the dialog open.
				Focus();
				SelectAll();
				isCanceled = true;
				return;
			}
			// Normalization runs only on text that passed every check.
			Text = Normalize(text);
		}

		/// <summary>
		/// 文字列の各文字を検査する。
		/// </summary>
		public AppResult CheckKey(string text)
		{
			return CheckKey(new List<char>(text ?? string.Empty));
		}

		/// <summary>
		/// 入力できる文字か検査する。
		/// </summary>
		public virtual AppResult CheckKey(List<char> charList)
		{
			return new AppResult();
		}

		/// <summary>
		/// 値を検査する。
		/// </summary>
		public virtual AppResult CheckValue(string text)
		{
			return new AppResult();
		}

		/// <summary>
		/// 値を標準化する。
		/// </summary>
		public virtual string Normalize(string text)
		{
			return text;
		}

		/// <summary>
		/// テキストの長さ（ツールのコードページでのバイト数）。
		/// </summary>
		public virtual int GetTextLength(string text)
		{
			return AppUtil.GetTextLength(text);
		}

		/// <summary>
		/// 入力できない文字を受け付けない。
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters such as backspace pass through unchecked; pasted text does not
			// come through KeyPress, so only DoValidate checks it.
			if (!char.IsControl(e.KeyChar) && CheckKey(new List<char>(new char[] { e.KeyChar })).IsError)
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}
	}
}
