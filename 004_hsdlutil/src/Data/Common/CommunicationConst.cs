namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
	/// <summary>
	/// 通信の定数を保持するクラス
	/// </summary>
	public static class CommunicationConst
	{
		/// <summary>
		/// Etherボードから送出するブロードキャストUDP返却の待ち受け時間のデフォルト値[ms]
		/// </summary>
		public const int ETHERDIRECT_LOOKUPTIMEOUT_DEFAULT = 400;

		/// <summary>
		/// 接続処理の応答待ち時間のデフォルト値[ms]
		/// </summary>
		public const int CONNECT_TIMEOUT_DEFAULT = 10000;

		/// <summary>
		/// 切断処理の応答待ち時間のデフォルト値[ms]
		/// </summary>
		public const int DISCONNECT_TIMEOUT_DEFAULT = 10000;

		/// <summary>
		/// 同期通信処理の応答待ち時間のデフォルト値[ms]
		/// </summary>
		public const int COMMUNICATION_TIMEOUT_DEFAULT = 300000;

		/// <summary>
		/// 非同期通信処理の応答待ち時間のデフォルト値[ms]
		/// </summary>
		public const int COMMUNICATIONASYNC_TIMEOUT_DEFAULT = 300000;

		/// <summary>
		/// 応答待ち時間にtimeoutInMillisecondsを用いる場合に指定する時間の値
		/// </summary>
		public const int COMMUNICATION_TIMEOUT_INFINITY = -1;
	}
}
