
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 共通設定の編集を受けてサーバ機能設定の緊急出力の監視設定のデバイスチェックのエラーを作る
	/// </summary>
	public class DeviceCheckExEventMonitoringError
		: DataManagerError
	{
		#region コンストラクタ(public)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		public DeviceCheckExEventMonitoringError(AppErrorCode errorCode)
			: base(errorCode, Properties.Resources.DeviceCheckExEventMonitoringErrorMessage)
		{
		}
		#endregion
	}

}
