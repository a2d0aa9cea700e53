using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 出力データ選択エラー
	/// （指標値とタイムスタンプが選択された場合のエラー）<br />
	/// </summary>
	/// <remarks>NP 同じ内容で渡すタイトルが違うので設定するパラメータは エラーコードのみ</remarks>
	public class OutputTypeDataCheckBitSameTextError : DataManagerError
	{
		/// <summary>
		/// Every use gets the same message text, so callers tell cases apart only through the error
		/// code they pass.
		/// </summary>
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// ContractorByN  コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public OutputTypeDataCheckBitSameTextError(AppErrorCode _errorCode) : base(_errorCode, Resources.OutputTypeDataCheckBitSameTextErrorMessage)
		{
		}
	}
}
