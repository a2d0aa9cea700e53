/*
 * Exception that carries an AppError out of the Excel file code. GetError hands the first recorded
 * error back to a catch block.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Excel
{
    /// <summary>
    /// 例外クラス
    /// </summary>
    public class ExcelFileException : AppException
    {
        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="error">エラークラス</param>
        public ExcelFileException(
            AppError error)
            : base(error)
        {
        }

        /// <summary>
        /// エラー取得
        /// </summary>
        /// <returns>エラークラス</returns>
        public AppError GetError()
        {
            // _result is inherited from AppException. When it holds errors, only the first entry
            // of ErrorList is returned; when it holds none, null is returned.
            if (_result.IsError)
            {
                return _result.ErrorList[0];
            }
            return null;
        }
        #endregion //パブリック メソッド
    }
}
