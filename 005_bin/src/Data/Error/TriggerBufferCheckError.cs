
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// トリガーバッファサイズをチェックしエラーにする
	/// </summary>
	public class TriggerBufferCheckError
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
		public TriggerBufferCheckError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.TriggerBufferCheckErrorMessage)
		{
		}
	#endregion
	}

}
