using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// 高速設定得データオーバーエラークラスです。
    /// </summary>
    public class HighSpeedSettingCountError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// 高速設定得データオーバーエラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public HighSpeedSettingCountError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.HighSpeedSettingCountErrorMessage)
        {
        }
    }
}
