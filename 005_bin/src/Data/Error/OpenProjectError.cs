using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイスデザインツール データ管理クラス.プロジェクトオープンエラーのエラーメッセージ
    /// </summary>
    public class OpenProjectError : DataManagerError
    {
        #region エラーコード
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 0x1500;

        #endregion

        /// <summary>
        /// デバイスデザインツール データ管理クラス.プロジェクトオープンエラーのエラーメッセージの生成
        /// </summary>
        /// <param name="_errorCode">エラーコード</param>
        public OpenProjectError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.OpenProjectErrorMessage)
        {
        }

    }
}
