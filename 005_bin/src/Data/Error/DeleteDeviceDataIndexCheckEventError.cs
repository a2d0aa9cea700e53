/*
 * Error data for deleting device data that is still used by an event setting; the message names
 * the item.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// デバイスデータ削除時、イベント設定で使用しているのをチェックしエラーにする
	/// </summary>
	public class DeleteDeviceDataIndexCheckEventError
		: DataManagerError
	{
		// クラスコード
		private const ushort CLASS_CODE = 0x1500;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_errorCode">エラーコード</param>
		/// <param name="itemName">項目名称</param>
		public DeleteDeviceDataIndexCheckEventError(AppErrorCode _errorCode, string itemName)
			: base(_errorCode, null)
		{
			// The base receives a null message, so the title is built here from the resource
			// format and itemName.
			this._errorTitle = string.Format(Properties.Resources.DeleteDeviceDataIndexCheckEventErrorMessageFormat, itemName);
		}
	}
}
