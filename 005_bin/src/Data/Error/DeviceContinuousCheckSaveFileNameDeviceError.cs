
/*
 * Builds the error for turning continuous file saving off while a file-save device is still set.
 * The base gets a null message, and the constructor then picks one of three titles by setting
 * type.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	/// <summary>
	/// デバイス測定の常時ファイル保存を有効から無効にする場合、ファイル保存デバイスを設定しているのをチェックしエラーにする
	/// ファイル保存有効から無効に変更する場合、ファイル保存デバイスを設定していたらエラーにする
	/// </summary>
	public class DeviceContinuousCheckSaveFileNameDeviceError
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
		/// <param name="settingType">設定種別</param>
		public DeviceContinuousCheckSaveFileNameDeviceError(AppErrorCode _errorCode, SettingType settingType)
			: base(_errorCode, null)
		{
			// Logging, Event and Report each get their own message. Any other SettingType falls
			// back to the Logging message, so Logging and unlisted types read the same.
			switch (settingType)
			{
				case SettingType.Logging:
					this._errorTitle = Properties.Resources.ChangeDeviceContinuousCheckSaveFileNameDeviceLoggingErrorMessage;
					break;

				case SettingType.Event:
					this._errorTitle = Properties.Resources.ChangeDeviceContinuousCheckSaveFileNameDeviceEventErrorMessage;
					break;

				case SettingType.Report:
					this._errorTitle = Properties.Resources.ChangeDeviceContinuousCheckSaveFileNameDeviceReportErrorMessage;
					break;

				default:
					this._errorTitle = Properties.Resources.ChangeDeviceContinuousCheckSaveFileNameDeviceLoggingErrorMessage;
					break;

			}
		}
	#endregion
	}

}
