
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// レポート用レイアウトデバイスチェック ビットデバイス時に16の倍数以外指定したときのエラークラス
	/// </summary>
	public class ReportLayoutDeviceCheckBitSpecificationError
		: DataManagerError
	{
	#region 定数(private)

		// クラスコード
		private const ushort CLASS_CODE = 0x1500;

	#endregion





	#region コンストラクタ(public)

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="_errorCode">エラーコード</param>
		public ReportLayoutDeviceCheckBitSpecificationError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.ReportLayoutDeviceCheckBitSpecificationErrorMessage)
		{
		}
	#endregion
	}

}
