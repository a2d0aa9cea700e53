using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 監視開始日時の「分」の入力が正しくないエラーデータクラス
	/// </summary>
	public class IntervalTimeCheckMinuteError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		public IntervalTimeCheckMinuteError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.IntervalTimeCheckMinuteErrorMessage)
		{
		}
	}
}
