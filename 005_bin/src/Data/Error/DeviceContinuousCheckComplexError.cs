/*
 * Defines a data manager error for a check across several combined items, whose title depends on
 * which kind of setting failed the check: event, report or logging.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス値等の連続チェック（複数項目の組み合わせ）エラーを表すクラスです。
    /// </summary>
    public class DeviceContinuousCheckComplexError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceContinuousCheckComplexError(AppErrorCode _errorCode, SettingType settingType)
            : base(_errorCode, null)
        {
            // The base constructor gets null, and the title is chosen here by setting type.
            switch (settingType)
            {
                case SettingType.Event:
                    _errorTitle = Resources.ChangeDeviceContinuousCheckComplexEventErrorMessage;
                    break;

                case SettingType.Report:
                    _errorTitle = Resources.ChangeDeviceContinuousCheckComplexReportErrorMessage;
                    break;

                // Logging and any other setting type value share the logging message, so any
                // SettingType value without its own case gets that text.
                case SettingType.Logging:
                default:
                    _errorTitle = Resources.ChangeDeviceContinuousCheckComplexLoggingErrorMessage;
                    break;
            }            
        }
    }
}
