using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Detail.Error
{
	/// <summary>
	/// 通常ロギング確定型点数チェックエラー
	/// </summary>
	public class NumberGeneralLoggingCheckError : DataManagerError
	{
		/// <summary>
		/// ContractorByN  コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public NumberGeneralLoggingCheckError(AppErrorCode _errorCode) :
														base(_errorCode, Resources.NumberGeneralLoggingCheckErrorMessage)
		{
		}
	}
}
