/*
 * Wraps one or more application errors in an exception raised by the data access layer. Each
 * constructor passes its input to the base exception and also builds a check result from that same
 * input, so both views carry identical error content.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Common
{
    using System.Collections.Generic;
    using GalleRex.QD81DL96.HSDLUtil.Properties;

    /// <summary>
    /// データアクセスクラス処理エラー例外
    /// </summary>
    public class DataManagerException : AppException
    {
        /// <summary>
        /// クラスコード
        /// </summary>
        private const ushort CLASS_CODE = (ushort)0x1005;

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="error">エラー</param>
        public DataManagerException(AppError error)
          : base(error)
        {
            // Builds the check result from the same single error given to the base constructor, so
            // the exception and its result report one error.
            this._result = new DataManagerCheckResult(error);
        }

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        /// <param name="errorList">エラーリスト</param>
        public DataManagerException(List<AppError> errorList)
          : base(errorList)
        {
            // The list form mirrors the single-error constructor: the same list goes to both the
            // base exception and the check result.
            this._result = new DataManagerCheckResult(errorList);
        }
    }
}
