/*
 * Error for a high speed trigger filter count change. Its message depends on which setting area is
 * involved: logging, event or report.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class ChangeHighSpeedTriggerFilterCountError : DataManagerError
    {
        private const UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// The base receives null as its message; the constructor then writes _errorTitle itself,
        /// chosen from the setting type.
        /// </summary>
        public ChangeHighSpeedTriggerFilterCountError(AppErrorCode _errorCode, SettingType settingType) : base(_errorCode, null)
        {
            SettingType type = settingType;
            switch (type)
            {
                case SettingType.Logging:
                    _errorTitle = Properties.Resources.ChangeHighSpeedTriggerFilterCountLoggingErrorMessage;
                    break;
                case SettingType.Event:
                    _errorTitle = Properties.Resources.ChangeHighSpeedTriggerFilterCountEventErrorMessage;
                    break;
                case SettingType.Report:
                    _errorTitle = Properties.Resources.ChangeHighSpeedTriggerFilterCountReportErrorMessage;
                    break;
                // Any setting type other than the three listed falls back to the logging message.
                default:
                    _errorTitle = Properties.Resources.ChangeHighSpeedTriggerFilterCountLoggingErrorMessage;
                    break;
            }

        }
    }
}
