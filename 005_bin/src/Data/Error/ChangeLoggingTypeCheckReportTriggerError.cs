
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// デバイス測定をCPUバッファ受信に変える場合、レポートトリガを命令でトリガにしているのをチェックしエラーにする
	/// </summary>
	public class ChangeLoggingTypeCheckReportTriggerError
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
		public ChangeLoggingTypeCheckReportTriggerError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.ChangeLoggingTypeCheckReportTriggerErrorMessage)
		{
		}
	#endregion
	}

}
