using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// Data management error: Save名書式チェック引用符必須エラー。
    /// </summary>
    public class SaveFileNameFormatCheckQuotationRequiredError : DataManagerError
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
        public SaveFileNameFormatCheckQuotationRequiredError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.SaveFileNameFormatCheckQuotationRequiredErrorMessage)
        {
        }
        #endregion //コンストラクタ/デストラクタ
    }
}
