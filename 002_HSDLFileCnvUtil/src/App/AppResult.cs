using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.App
{
    /// <summary>
    /// 処理結果内容クラス
    /// </summary>
    public class AppResult
    {
        /// <summary>
        /// アプリケーションエラー
        /// </summary>
        private AppError _error;

        /// <summary>
        /// 処理結果内容クラス
        /// </summary>
        public AppResult()
        {
        }

        /// <summary>
        /// 処理結果内容クラス
        /// </summary>
        /// <param name="error">アプリケーションエラー</param>
        public AppResult(AppError error)
        {
            // Storing any non-null error makes this result an error result; the parameterless
            // constructor means success.
            this._error = error;
        }

        #region プロパティ

        /// <summary>
        /// 処理エラー判定を取得
        /// </summary>
        public bool IsError
        {
            // A result is an error exactly when an AppError was supplied, so a null error also
            // counts as success.
            get { return (this._error != null); }
        }

        /// <summary>
        /// アプリケーションエラーを取得
        /// </summary>
        public AppError Error
        {
            get { return this._error; }
        }

        #endregion

        /// <summary>
        /// メッセージボックスを表示
        /// </summary>
        /// <param name="owner">オーナーウィンドウ</param>
        /// <returns>種別結果</returns>
        public DialogResult ShowMessageBox(IWin32Window owner)
        {
            // Precondition: IsError must be true, because a successful result holds no error to
            // show.
            return this._error.ShowMessageBox(owner);
        }
    }
}
