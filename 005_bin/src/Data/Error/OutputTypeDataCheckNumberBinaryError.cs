using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// Data management error: 出力形式チェック、数値・２進文字数エラー。
    /// </summary>
    public class OutputTypeDataCheckNumberBinaryError : DataManagerError
    {
        /// <summary>
        /// Class identification code.
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        #region Constructors/Destructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_errorCode">Error code.</param>
        public OutputTypeDataCheckNumberBinaryError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.OutputTypeDataCheckNumberBinaryErrorMessage)
        {
        }
        #endregion //コンストラクタ/デストラクタ
    }
}
