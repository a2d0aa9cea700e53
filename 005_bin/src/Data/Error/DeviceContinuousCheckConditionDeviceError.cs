/*
 * Error data for a continuous check of device values that finds a condition device in use; its
 * message depends on the setting type.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス値等の連続チェック（条件デバイスを使用している）エラーを表すクラスです。
    /// </summary>
    public class DeviceContinuousCheckConditionDeviceError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceContinuousCheckConditionDeviceError(AppErrorCode _errorCode, SettingType settingType)
            : base(_errorCode, null)
        {
            // The base receives a null message, so the title is set here. Event and Report have
            // their own texts; Logging and any other value, including one outside the named
            // members, get the logging text.
            switch (settingType)
            {
                case SettingType.Event:
                    _errorTitle = Resources.DeviceContinuousCheckConditionDeviceEventErrorMessage;
                    break;

                case SettingType.Report:
                    _errorTitle = Resources.DeviceContinuousCheckConditionDeviceReportErrorMessage;
                    break;

                case SettingType.Logging:
                default:
                    _errorTitle = Resources.DeviceContinuousCheckConditionDeviceLoggingErrorMessage;
                    break;
            }
        }
    }
}
