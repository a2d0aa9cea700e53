/*
 * Error reporting a failed size check on a restored value; it adds no state of its own and passes
 * the error code with a fixed resource text to DataManagerError.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 以降値の大小チェックエラー
	/// </summary>
	public class CompareRestoredValueGreaterThanCheckError : DataManagerError
    {
		private const UInt16 CLASS_CODE = 0x1500;
		/// <summary>
		/// ContractorByN  コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public CompareRestoredValueGreaterThanCheckError(AppErrorCode _errorCode) :
														base(_errorCode, Resources.CompareRestoredValueGreaterThanCheckErrorMessage)
                                               
                                                
		{
		}
	}
}
