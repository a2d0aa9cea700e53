using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス値等の連続チェック（前のデータとデバイスが連続していない）エラーを表すクラスです。
    /// </summary>
    public class DeviceContinuousCheckNotContinuousError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceContinuousCheckNotContinuousError(AppErrorCode _errorCode, int previousIndex, int index, SettingType settingType)
            : base(_errorCode, null)
        {
            switch (settingType)
            {
                case SettingType.Event:
                    _errorTitle = string.Format(Resources.DeviceContinuousCheckNotContinuousEventErrorMessage, previousIndex + 1, index + 1);
                    break;

                case SettingType.Report:
                    _errorTitle = string.Format(Resources.DeviceContinuousCheckNotContinuousReportErrorMessage, previousIndex + 1, index + 1);
                    break;

                case SettingType.Logging:
                default:
                    _errorTitle = string.Format(Resources.DeviceContinuousCheckNotContinuousLoggingErrorMessage, previousIndex + 1, index + 1);
                    break;
            }
        }
    }
}
