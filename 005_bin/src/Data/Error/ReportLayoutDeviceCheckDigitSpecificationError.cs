using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// レポートレイアウト編集の[デバイス値]指定桁数チェックエラーを表すクラスです。
    /// </summary>
    public class ReportLayoutDeviceCheckDigitSpecificationError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportLayoutDeviceCheckDigitSpecificationError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ReportLayoutDeviceCheckDigitSpecificationErrorMessage)
        {
        }
    }
}
