/*
 * Builds an error whose _errorTitle is the mail content required format resource with arg1
 * inserted into its placeholder. The base constructor receives an empty string, and the
 * constructor then sets the title from the format.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 用意したメール本文及び置き換えタグを解除すると、有効メール詳細設定%%で入力を必須として動作エラーデータクラス
	/// </summary>
	public class MailContentDetailDataRequiredError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// 用意したメール本文及び置き換えタグを解除すると、有効メール詳細設定%%で入力を必須として動作エラーデータクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		/// <param name="arg1">不正入力の項目のIndex</param>
		public MailContentDetailDataRequiredError(AppErrorCode _errorCode, string arg1)
			: base(_errorCode, string.Empty)
		{
			this._errorTitle =
				string.Format(Resources.MailContentDetailDataRequiredErrorFormat, arg1);
		}
	}
}
