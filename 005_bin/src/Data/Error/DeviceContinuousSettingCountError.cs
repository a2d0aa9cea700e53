using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス連続データが最大件数を超えている場合のエラークラスです。
    /// </summary>
    public class DeviceContinuousSettingCountError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// デバイス連続データ最大件数オーバーエラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public DeviceContinuousSettingCountError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DeviceContinuousSettingCountErrorMessage)
        {
        }
    }
}
