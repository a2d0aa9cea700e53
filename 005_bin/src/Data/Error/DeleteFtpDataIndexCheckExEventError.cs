
/*
 * Builds the error for deleting an FTP data analysis setting file that emergency output still
 * uses. The base receives null, and the constructor sets the title from a format with the item
 * name.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// FTPデータ解析設定ファイル削除時、緊急出力設定にFTPデータ解析設定ファイルを設定しているのをチェックしエラーにする
	/// </summary>
	public class DeleteFtpDataIndexCheckExEventError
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
		/// <param name="itemName">項目名称</param>
		public DeleteFtpDataIndexCheckExEventError(AppErrorCode _errorCode, string itemName)
			: base(_errorCode, null)
		{
			// The item name is the only format argument, and it overwrites the title the base set.
			this._errorTitle = string.Format(Properties.Resources.DeleteFtpDataIndexCheckExEventErrorMessageFormat, itemName);
		}
	#endregion
	}

}
