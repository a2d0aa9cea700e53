using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.デバイスチェックエラーのエラーメッセージ
    /// </summary>
    public class DeviceCheckError : DataManagerError
    {
        #region エラーコード
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス.デバイスチェックエラーのエラーメッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public DeviceCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DeviceCheckErrorMessage)
        {
        }

    }
}
