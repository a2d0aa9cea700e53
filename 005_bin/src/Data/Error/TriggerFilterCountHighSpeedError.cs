/*
 * Defines an error whose title is one of three resource messages, chosen by the SettingType given.
 * Logging, event and report settings are handled the same way.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.トリガフィルタ回数高速エラーメッセージ
    /// </summary>
    public class TriggerFilterCountHighSpeedError : DataManagerError
    {
        #region エラーコード
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス.トリガフィルタ回数高速エラーメッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        /// <param name="settingType">設定対象</param>
        public TriggerFilterCountHighSpeedError(AppErrorCode _errorCode, SettingType settingType)
            : base(_errorCode, null)
        {
            // 設定対象
            switch (settingType)
            {
                // ロギング
                case SettingType.Logging:
                // Logging and default share one branch, so any SettingType other than Event or
                // Report, even an unnamed numeric value, produces the logging message.
                default:
                    this._errorTitle = Resources.TriggerFilterCountHighSpeedLoggingErrorMessage;
                    break;

                // イベント
                case SettingType.Event:
                    // Event and Report each map to their own message, so the title is always
                    // assigned before the constructor returns.
                    this._errorTitle = Resources.TriggerFilterCountHighSpeedEventErrorMessage;
                    break;

                // レポート
                case SettingType.Report:
                    this._errorTitle = Resources.TriggerFilterCountHighSpeedReportErrorMessage;
                    break;
            }
        }

    }
}
