using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 文字列データに使用できない比較条件を設定しているエラーデータクラス
	/// </summary>
	public class CompareConditionTypeCheckStringError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		public CompareConditionTypeCheckStringError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.CompareConditionTypeCheckStringErrorMessage)
		{
		}
	}
}
