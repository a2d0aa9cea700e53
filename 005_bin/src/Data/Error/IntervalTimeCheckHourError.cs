using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 監視開始日時で「任意」で入力が正しくないのエラーデータクラス
	/// </summary>
	public class IntervalTimeCheckHourError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		/// <summary>
		/// 監視開始日時で「任意」で入力が正しくないのエラーデータクラスのコンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		public IntervalTimeCheckHourError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.IntervalTimeCheckHourErrorMessage)
		{
		}
	}
}
