/*
 * Error raised when saved data file names collide in the duplicate check; it forwards the error
 * code and a fixed resource text to DataManagerError without extra data.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary> 
	/// データ保存先;保存ファイル名重複チェックエラー
	/// </summary>
	public class SaveDataFileNameDuplicateCheckError : DataManagerError
	{
		private const UInt16 CLASS_CODE = 0x1500;
		/// <summary>
		/// ContractorByN  コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		public SaveDataFileNameDuplicateCheckError(AppErrorCode _errorCode) :
														base(_errorCode, Resources.SaveDataFileNameDuplicateCheckErrorMessage)
		{
		}
	}
}
