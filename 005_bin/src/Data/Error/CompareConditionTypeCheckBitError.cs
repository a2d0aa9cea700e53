/*
 * Error for a comparison condition whose value, for a 32-bit or 64-bit type, falls outside the
 * range written to Excel; the constructor passes the error code and a resource text to
 * DataManagerError unchanged.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// Excelに出力するロギング条件設定（比較型）比較条件が、32 bit型又は64 bit型時にExcelに出力する範囲外の値を出力するチェック
	/// </summary>
	/// <remarks></remarks>
	public class CompareConditionTypeCheckBitError : DataManagerError
    {
		private const UInt16 CLASS_CODE = 0x1500;
		/// <summary>
		/// ContractorByN  コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public CompareConditionTypeCheckBitError(AppErrorCode _errorCode) :
														base(_errorCode, Resources.CompareConditionTypeCheckBitErrorMessage)
                                               
                                                
		{
		}
	}
}
