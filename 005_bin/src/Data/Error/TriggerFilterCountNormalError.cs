/*
 * An error reporting that a trigger filter count is not a normal value. It picks one of three
 * resource messages by SettingType, as logging, event or report.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

//トリガフィルタ回数が正常値（5,10…）以外となった場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// トリガフィルタ回数が正常値（5,10…）以外となった場合のエラー
    /// </summary>
    public class TriggerFilterCountNormalError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+TriggerFilterCountNormalErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        public TriggerFilterCountNormalError(AppErrorCode _errorCode, SettingType settingType) :
            base(_errorCode, null)
        {
            // The null title from the base constructor is replaced in every branch, so every
            // instance ends with a message.
            switch (settingType)
            {
                case SettingType.Logging:
                    _errorTitle = Resources.TriggerFilterCountNormalLoggingErrorMessage;
                    break;
                case SettingType.Event:
                    _errorTitle = Resources.TriggerFilterCountNormalEventErrorMessage;
                    break;
                case SettingType.Report:
                    _errorTitle = Resources.TriggerFilterCountNormalReportErrorMessage;
                    break;
                default:
                    // Any SettingType other than the three listed falls back to the logging
                    // message, not to an empty title.
                    _errorTitle = Resources.TriggerFilterCountNormalLoggingErrorMessage;
                    break;
            }
        }
    }
}
