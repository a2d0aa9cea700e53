/*
 * Builds the error for a failed device data type change check. It chooses the message from two
 * inputs: the setting area (logging, event or report) and the compared data type (bit, number,
 * string or binary). This gives a 3 × 4 table of resource messages. The base constructor receives
 * a null message, and the constructor body then sets _errorTitle.
 */
using System;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    public class ChangeDeviceDataTypeCheckError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">発生事象情報</param>
        public ChangeDeviceDataTypeCheckError(AppErrorCode _errorCode, SettingType settingType
            , CompareDataType compareDataType)
            : base(_errorCode, null)
        {
            // If settingType is none of Logging, Event or Report, this constructor assigns no
            // _errorTitle, so the value the base set from the null message remains.
            if (settingType == SettingType.Logging)
            {
                switch (compareDataType)
                {
                    case CompareDataType.Bit:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckLoggingBitErrorMessage;
                        break;

                    // Number shares its branch with default, so any compare type without its own
                    // case gets the number message. Case order does not matter in C#, so String
                    // and Binary below still reach their own branches.
                    case CompareDataType.Number:
                    default:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckLoggingNumberErrorMessage;
                        break;

                    case CompareDataType.String:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckLoggingStringErrorMessage;
                        break;
                    case CompareDataType.Binary:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckLoggingBinaryErrorMessage;
                        break;
                }
            }
            else if (settingType == SettingType.Event)
            {
                // This table has the same layout as the logging one, with event-specific messages.
                switch (compareDataType)
                {
                    case CompareDataType.Bit:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckEventBitErrorMessage;
                        break;
                    case CompareDataType.Number:
                    default:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckEventNumberErrorMessage;
                        break;
                    case CompareDataType.String:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckEventStringErrorMessage;
                        break;
                    case CompareDataType.Binary:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckEventBinaryErrorMessage;
                        break;
                }
            }
            else if (settingType == SettingType.Report)
            {
                // This table has the same layout again, with report-specific messages.
                switch (compareDataType)
                {
                    case CompareDataType.Bit:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckReportBitErrorMessage;
                        break;
                    case CompareDataType.Number:
                    default:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckReportNumberErrorMessage;
                        break;
                    case CompareDataType.String:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckReportStringErrorMessage;
                        break;
                    case CompareDataType.Binary:
                        _errorTitle = P.Resources.ChangeDeviceDataTypeCheckReportBinaryErrorMessage;
                        break;
                }
            }
        }
        #endregion
    }
}
