
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// 演算クラスのデータ型がデバイスデータコレクション定義ファイルと比較対象デバイスのデータ型と異なっているのをチェックしエラーにする
	/// </summary>
	public class CompareDataTypeCheckError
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
		public CompareDataTypeCheckError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.CompareDataTypeCheckErrorMessage)
		{
		}
	#endregion
	}

}
