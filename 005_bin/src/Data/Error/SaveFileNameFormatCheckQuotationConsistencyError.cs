using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 保存ファイル名書式入力チェックで整合性（文字列を囲む引用符の対が正しくない）のエラーデータクラス
	/// </summary>
	public class SaveFileNameFormatCheckQuotationConsistencyError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// 保存ファイル名書式入力チェックで整合性（文字列を囲む引用符の対が正しくない）のエラーデータクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		public SaveFileNameFormatCheckQuotationConsistencyError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.SaveFileNameFormatCheckQuotationConsistencyErrorMessage)
		{
		}
	}
}
