using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 収集種類の変更で整合性のエラーデータクラス
	/// </summary>
	public class ChangeLoggingTypeCheckTriggerConditionTypeError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		/// <summary>
		/// 収集種類の変更で整合性のエラーデータクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		public ChangeLoggingTypeCheckTriggerConditionTypeError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.ChangeLoggingTypeCheckTriggerConditionTypeErrorMessage)
		{
		}
	}
}
