/*
 * Error message for a system memory failure. The constructor only sets the inherited MessageText
 * from the AppMemoryErrorMessage resource.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// システムメモリエラークラス
    /// </summary>
    public class AppMemoryError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppMemoryError()
        {
            MessageText = Resources.AppMemoryErrorMessage;
        }
    }
}
