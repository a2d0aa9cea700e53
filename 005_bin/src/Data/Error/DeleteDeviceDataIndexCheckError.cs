/*
 * Builds the error for device data that has not been set, choosing the title template by setting
 * area and inserting the item name.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデータの設定忘れエラークラスです。
    /// </summary>
    /// <remarks>
    /// 本クラスは「このデータは使用しますか？」エラーの場合に使用します。
    /// </remarks>
    public class DeleteDeviceDataIndexCheckError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// デバイスデータの設定忘れエラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        /// <param name="itemName">項目名</param>
        /// <param name="settingType">設定枠区分</param>
        public DeleteDeviceDataIndexCheckError(AppErrorCode _errorCode, string itemName, SettingType settingType)
            : base(_errorCode, null)
        {
            // Event and Report each have their own template, while Logging and any other value
            // share the Logging template. For example, SettingType.Report with item "A" formats
            // the Report template with "A", and an unlisted value gets the Logging wording.
            switch (settingType)
            {
                case SettingType.Event:
                    _errorTitle = string.Format(Resources.DeleteDeviceDataIndexCheckEventErrorMessageFormat, itemName);
                    break;
                case SettingType.Report:
                    _errorTitle = string.Format(Resources.DeleteDeviceDataIndexCheckReportErrorMessageFormat, itemName);
                    break;
                case SettingType.Logging:
                default:
                    _errorTitle = string.Format(Resources.DeleteDeviceDataIndexCheckLoggingErrorMessageFormat, itemName);
                    break;
            }
        }
    }
}
