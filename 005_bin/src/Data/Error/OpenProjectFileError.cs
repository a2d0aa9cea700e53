using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// プロジェクトファイルが壊れているエラークラスです。
    /// </summary>
    /// <remarks>
    /// 本クラスは「プロジェクトファイルが壊れています。」エラーの場合に使用します。
    /// </remarks>
    public class OpenProjectFileError : DataManagerError
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// プロジェクトファイルが壊れているエラーを作成します。
        /// </summary>
        /// <param name="_errorCode">エラー情報</param>
        public OpenProjectFileError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.OpenProjectFileErrorMessage)
        {
        }
    }
}
