/*
 * Builds a warning-level CtrlError for same-device monitoring, with its title message picked by
 * setting type. The base constructor gets a null message, and this constructor then sets
 * _errorTitle from resources.
 */
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 同一デバイス監視のラベル名称なしエラー
    /// </summary>
    public class ConditionDeviceError : CtrlError
    {
        /// <summary>
        /// (システム予約)クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">エラーコード:画面ID（エラー発生しているコントロールが何処にあるか）</param>
        /// <param name="guiUniqueCode">エラーコード:コントロールコード（エラー発生しているコントロールはどれか）</param>
        /// <param name="settingType">設定種別</param>
        public ConditionDeviceError(ushort guiScreenId, ushort guiUniqueCode, SettingType settingType)
            : base(GuiIconIdType.Warning, guiScreenId, guiUniqueCode, (string)null)
        {
            // Only Logging, Event and Report set a title here. Any other SettingType value leaves
            // _errorTitle as the base constructor set it from the null message.
            switch (settingType)
            {
                case SettingType.Logging:
                    _errorTitle = Resources.DeviceContinuousCheckConditionDeviceLoggingErrorMessage;
                    break;
                case SettingType.Event:
                    _errorTitle = Resources.DeviceContinuousCheckConditionDeviceEventErrorMessage;
                    break;
                case SettingType.Report:
                    _errorTitle = Resources.DeviceContinuousCheckConditionDeviceReportErrorMessage;
                    break;
            }
        }
    }
}
