using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// ビットデバイスにビット以外のデータ種別を設定しているエラーデータクラス
	/// </summary>
	public class DeviceDataTypeCheckBitError : Common.DataManagerError
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_errorCode">内部エラー表示用コード</param>
		public DeviceDataTypeCheckBitError(AppErrorCode _errorCode)
			: base(_errorCode, Resources.DeviceDataTypeCheckBitErrorMessage)
		{
		}
	}
}
