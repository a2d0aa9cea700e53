using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// Data management error: 比較値文字数不正エラー。
    /// </summary>
    public class CompareValueNumberCheckError : DataManagerError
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
        public CompareValueNumberCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.CompareValueNumberCheckErrorMessage)
        {
        }
        #endregion //コンストラクタ/デストラクタ
    }
}
