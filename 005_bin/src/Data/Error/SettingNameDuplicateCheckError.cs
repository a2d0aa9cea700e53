/*
 * An error reporting a duplicate setting name in logging, event or report settings. Its title is a
 * resource message chosen by the SettingType passed in.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

//ロギング設定かイベント設定か帳票設定のどこかで設定名が重複している場合のエラー
namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ロギング設定かイベント設定か帳票設定のどこかで設定名が重複している場合のエラー
    /// </summary>
    public class SettingNameDuplicateCheckError : DataManagerError
    {
        /// <summary>
        /// AppErrorが対象（0）+データエラー（5000）+SettingNameDuplicateCheckErrorコード(376)
        /// </summary>
        private const UInt16 CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode"></param>
        /// <param name="settingType"></param>
        public SettingNameDuplicateCheckError(AppErrorCode _errorCode, SettingType settingType) :
            base(_errorCode, null)
        {
            // The base constructor gets a null title, and every branch of this switch replaces it.
            // The title is therefore never null once construction ends.
            switch (settingType)
            {
                case SettingType.Logging:
                    _errorTitle = Resources.SettingNameDuplicateCheckErrorLoggingMessage;
                    break;
                case SettingType.Event:
                    _errorTitle = Resources.SettingNameDuplicateCheckErrorEventMessage;
                    break;
                case SettingType.Report:
                    _errorTitle = Resources.SettingNameDuplicateCheckErrorReportMessage;
                    break;
                default:
                    // Any SettingType other than Logging, Event or Report falls back to the
                    // logging message, so an unknown type still gets a readable title.
                    _errorTitle = Resources.SettingNameDuplicateCheckErrorLoggingMessage;
                    break;
            }
        }
    }
}
