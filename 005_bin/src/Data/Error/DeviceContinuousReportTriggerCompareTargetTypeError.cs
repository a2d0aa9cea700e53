
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// デバイス測定　常時ファイル保存を命令でトリガにしているのをチェックしエラーにする
	/// </summary>
	public class DeviceContinuousReportTriggerCompareTargetTypeError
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
		public DeviceContinuousReportTriggerCompareTargetTypeError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.DeviceContinuousReportTriggerCompareTargetTypeErrorMessage)
		{
		}
	#endregion
	}

}
