/*
 * Error raised when memory runs short at start-up; its message text is taken from the resources
 * when it is built.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 起動時メモリ不足エラー
    /// </summary>
    public class AppStartMemoryError : AppError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppStartMemoryError()
        {
            MessageText = Resources.AppStartMemoryErrorMessage;
        }
    }
}
