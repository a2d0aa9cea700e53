using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// デバイス連続レポートデータ出力の警告エラークラスです。
    /// </summary>
    /// <remarks>
    /// 本クラスは「デバイス連続レポートデータ出力時にレポートトリガの発生タイミングを非同期に変更しました。」エラーの場合に使用します。
    /// </remarks>
    public class DeviceContinuousReportTriggerSynchronousError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// デバイス連続レポートの警告エラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public DeviceContinuousReportTriggerSynchronousError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ChangeDeviceContinuousReportTriggerSynchronousErrorMessage)
        {
        }
    }
}
