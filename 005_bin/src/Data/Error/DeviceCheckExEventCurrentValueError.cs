using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.デバイスチェック(拡張イベント)確認の現在値エラーメッセージ
    /// </summary>
    public class DeviceCheckExEventCurrentValueError : DataManagerError
    {
        /// <summary>
        /// デバイスデザインツール データ管理クラス.デバイスチェック(拡張イベント)確認の現在値エラーメッセージの生成
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public DeviceCheckExEventCurrentValueError(AppErrorCode errorCode)
            : base(errorCode, Resources.DeviceCheckExEventCurrentValueErrorMessage)
        {
        }
    }
}
