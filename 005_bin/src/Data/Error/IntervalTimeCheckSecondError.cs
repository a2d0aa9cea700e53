/*
 * Error for a sampling time check on the interval time setting; it forwards the error code and a
 * fixed resource text to DataManagerError and holds no extra data.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	///
	/// ロギング間隔　間隔時間サンプリング時間チェックエラー 
	///
    /// </summary>

	public class IntervalTimeCheckSecondError : Common.DataManagerError
	{
		private const UInt16 CLASS_CODE = 0x1500;

		/// <summary>
		/// ContractorByN  コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public IntervalTimeCheckSecondError(AppErrorCode _errorCode) : base(_errorCode, Resources.IntervalTimeCheckSecondErrorMessage)
		{
		}
	}
}
