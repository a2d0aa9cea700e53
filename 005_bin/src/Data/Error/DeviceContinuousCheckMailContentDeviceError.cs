/*
 * Defines an error whose title is chosen from three resource messages according to the SettingType
 * passed in. The base constructor is given a null message, and the title is set afterwards.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.「連続チェック時のメール内容デバイス」エラーメッセージ
    /// </summary>
    public class DeviceContinuousCheckMailContentDeviceError : DataManagerError
    {
        #region エラーコード

        /// <summary>
        /// クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス.「連続チェック時のメール内容デバイス」エラーメッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        /// <param name="settingType">設定対象</param>
        public DeviceContinuousCheckMailContentDeviceError(AppErrorCode _errorCode, SettingType settingType)
            : base(_errorCode, null)
        {
            // 設定対象
            switch (settingType)
            {
                // ロギング
                case SettingType.Logging:
                // Default shares the Logging branch, so any value other than Event or Report,
                // including a number outside the enum's named members, gets the logging message.
                default:
                    this._errorTitle =  Resources.ChangeDeviceContinuousCheckMailContentDeviceLoggingErrorMessage;
                    break;

                // イベント
                case SettingType.Event:
                    // Event and Report each have their own message, so every path through the
                    // switch assigns the title.
                    this._errorTitle = Resources.ChangeDeviceContinuousCheckMailContentDeviceEventErrorMessage;
                    break;

                // レポート
                case SettingType.Report:
                    this._errorTitle = Resources.ChangeDeviceContinuousCheckMailContentDeviceReportErrorMessage;
                    break;
            }
        }

    }
}
