using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.デバイスチェック(拡張イベント)確認のファイル名エラーメッセージ
    /// </summary>
    public class DeviceCheckExEventFileNameError : DataManagerError
    {
        /// <summary>
        /// デバイスデザインツール データ管理クラス.デバイスチェック(拡張イベント)確認のファイル名エラーメッセージの生成
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public DeviceCheckExEventFileNameError(AppErrorCode errorCode)
            : base(errorCode, Resources.DeviceCheckExEventFileNameErrorMessage)
        {
        }
    }
}
