/*
 * Builds an error whose _errorTitle is the event message format resource with itemName inserted
 * into its placeholder. The base constructor receives null, and the title is set in the body.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// FTPデータ設定の削除で整合性のエラーデータクラス
	/// </summary>
	public class DeleteFtpDataIndexCheckEventError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// FTPデータ設定の削除で整合性のエラーデータクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		/// <param name="itemName">項目名</param>
		public DeleteFtpDataIndexCheckEventError(AppErrorCode _errorCode, string itemName)
			: base(_errorCode, null)
		{
			this._errorTitle =
				string.Format(Resources.DeleteFtpDataIndexCheckEventErrorMessageFormat, itemName);
		}
	}
}
