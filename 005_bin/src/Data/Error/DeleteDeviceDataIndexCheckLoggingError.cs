
/*
 * Builds the error for deleting a device data collection definition file that device measurement
 * still uses. The base gets a null message, and the constructor then sets the title from a format
 * filled with the item name.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// デバイスデータコレクション定義ファイル削除時、デバイス測定にデバイスデータコレクション定義ファイルを設定しているのをチェックしエラーにする
	/// </summary>
	public class DeleteDeviceDataIndexCheckLoggingError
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
		public DeleteDeviceDataIndexCheckLoggingError(AppErrorCode _errorCode, string itemName)
			: base(_errorCode, null)
		{
			// The item name is the only format argument, and it replaces whatever the base stored.
			this._errorTitle = string.Format(Properties.Resources.DeleteDeviceDataIndexCheckLoggingErrorMessageFormat, itemName);
		}
	
	#endregion
	}

}
