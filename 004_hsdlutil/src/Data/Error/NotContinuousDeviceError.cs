/*
 * Error reported when devices are not continuous, with the message text chosen by the setting
 * type.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスが連続していないエラー
    /// </summary>
    public class NotContinuousDeviceError : CtrlError
    {
        //クラスコード
        private const UInt16 CLASS_CODE = 0x1500;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">画面ID</param>
        /// <param name="guiUniqueCode">固有の値</param>
        /// <param name="settingType">設定種別</param>
        public NotContinuousDeviceError(UInt16 guiScreenId, UInt16 guiUniqueCode, SettingType settingType)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {
            // The base receives a null message, then _errorTitle is chosen for Logging, Event or
            // Report. For any other SettingType value this constructor assigns nothing, so the
            // title stays whatever the base set from the null message.
            switch (settingType)
            {
                //ロギング
                case SettingType.Logging:
                    _errorTitle = Resources.DeviceContinuousCheckNotContinuousLoggingErrorMessage;
                    break;

                //イベント
                case SettingType.Event:
                    _errorTitle = Resources.DeviceContinuousCheckNotContinuousEventErrorMessage;
                    break;

                //レポート
                case SettingType.Report:
                    _errorTitle = Resources.DeviceContinuousCheckNotContinuousReportErrorMessage;
                    break;
            }
        }
    }
}
