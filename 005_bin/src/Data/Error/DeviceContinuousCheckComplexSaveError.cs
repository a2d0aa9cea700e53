/*
 * Error type whose message depends on the setting type. The base gets the error code with a null
 * message, and the constructor then sets the inherited _errorTitle from Resources.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
	public class DeviceContinuousCheckComplexSaveError : DataManagerError
	{
		#region private

		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 0x1500;

		#endregion

		#region public

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceContinuousCheckComplexSaveError(AppErrorCode _errorCode,SettingType settingType)
			: base (_errorCode, null)
		{

			switch (settingType)
			{
				case SettingType.Logging:      //収集
				// The default case shares the Logging branch, so any setting type other than Event
				// gets the logging message.
				default:
					this._errorTitle = Resources.ChangeDeviceContinuousCheckComplexSaveLoggingErrorMessage;
					break;

				case SettingType.Event:        //イベント
					this._errorTitle = Resources.ChangeDeviceContinuousCheckComplexSaveEventErrorMessage;
					break;

			}
		}
		#endregion
	}
}
