/*
 * Defines a data manager error for a mail send deletion check whose title names the affected item,
 * formatted from a resource string.
 */
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;

namespace GalleRex.QD81DL96.HSDLUtil.Data.Error
{
    /// <summary>
    /// メール送信の削除データチェックエラーを表すクラスです。
    /// </summary>
    public class DeleteMailDetailDataIndexCheckLoggingError : DataManagerError
    {
        /// <summary>
        /// 例外クラスコード
        /// </summary>
        private const ushort CLASS_CODE = 5376;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeleteMailDetailDataIndexCheckLoggingError(AppErrorCode _errorCode, string itemName)
            : base(_errorCode, null)
        {
            // The base constructor gets null as its message, so the title comes only from this
            // assignment, which puts itemName into the resource format.
            _errorTitle = string.Format(Resources.DeleteMailDetailDataIndexCheckLoggingErrorMessageFormat, itemName);
        }
    }
}
