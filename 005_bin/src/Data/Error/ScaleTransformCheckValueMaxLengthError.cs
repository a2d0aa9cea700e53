using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;


namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// スケール変換のチェック値が最大長を超えている場合のエラークラスです。
    /// </summary>
    public class ScaleTransformCheckValueMaxLengthError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// スケール変換のチェック値の最大長オーバーエラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public ScaleTransformCheckValueMaxLengthError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ScaleTransformCheckValueMaxLengthErrorMessage)
        {
        }
    }
}
