/*
 * Builds the error reported when no item allows the high-speed save count to change. Only Event
 * gets its own message; any other setting type uses the logging message.
 */
using System;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using P = GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// ファイル転送サイズ最大値変更チェック時_ファイル転送サイズ変更可能判定項目なしのエラー情報
    /// </summary>
    public class ChangeHighSpeedSaveCountNoneError : DataManagerError
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 5376;
        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChangeHighSpeedSaveCountNoneError(AppErrorCode _errorCode,SettingType settingType)
            : base(_errorCode, null)
        {
            switch (settingType)
            {
                // Logging shares this branch with default, so Report or any unlisted SettingType
                // also gets the logging message.
                case SettingType.Logging:
                default:
                    _errorTitle = P.Resources.ChangeHighSpeedSaveCountLoggingNoneErrorMessage;
                    break;
                case SettingType.Event:
                    _errorTitle = P.Resources.ChangeHighSpeedSaveCountEventNoneErrorMessage;
                    break;
            }
        }
        #endregion
    }
}
