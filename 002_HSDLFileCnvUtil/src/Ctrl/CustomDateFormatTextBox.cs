/*
 * Text box for a date-time format string. It accepts the value only after the base checks pass and
 * CnvUtil.CheckDateTimeFormat accepts the text.
 */
using System.ComponentModel;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Util;


namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
	/// <summary>
	/// 日時書式入力テキストボックス。
	/// </summary>
	public class CustomDateFormatTextBox : CustomTextBox
	{
		/// <summary>
		/// コンテナ付きコンストラクタ。
		/// </summary>
		/// <param name="container">コンテナ。</param>
		public CustomDateFormatTextBox(IContainer container)
			: base(container)
		{
		}

		/// <summary>
		/// 日時書式として正しいか検査する。
		/// </summary>
		public override AppResult CheckValue(string text)
		{
			AppResult result = base.CheckValue(text);
			// Empty text skips the format check, so whether a blank field is allowed is decided
			// only by RequiredError in DoValidate.
			if (result.IsError || AppUtil.IsTextEmpty(text))
			{
				return result;
			}
			return CnvUtil.CheckDateTimeFormat(text);
		}
	}
}
