/*
 * Wraps an AppError in an exception so that communication errors can be thrown and then read back
 * through the public appError field.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer;

namespace GalleRex.QD81DL96.HSDLUtil.Excel.ExcelLinkageServer
{
	/// <summary>
	/// TCP通信機能で扱う通信エラーを表現した例外クラス。
	/// </summary>
	class CommunicationException : Exception
	{
		/// <summary>例外情報を表現した構文</summary>
		public AppError appError;

		/// <summary>
		/// 例外クラスのコンストラクタ。
		/// </summary>
		/// <param name="appError">エラー情報</param>
		public CommunicationException(AppError appError)
		{
			this.appError = appError;
		}
	}
}
