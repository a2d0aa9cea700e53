using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// レポートヘッダ条件、上限値判定条件で指定したデバイスのデバイスデータインデックス設定が最大を超えている場合のエラークラスです。
    /// </summary>
    public class DeviceDataMaxCheckError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// デバイスデータインデックス最大値オーバーエラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public DeviceDataMaxCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.DeviceDataMaxCheckErrorMessage)
        {
        }
    }
}
