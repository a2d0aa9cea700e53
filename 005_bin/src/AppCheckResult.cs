using System;
using System.Collections.Generic;

namespace GalleRex.QD81DL96.HSDLUtil
{
    /// <summary>
    /// チェック結果情報
    /// </summary>
    public class AppCheckResult
    {
        /// <summary>クラスコード</summary>
        private const UInt16 CLASS_CODE = 6;

        /// <summary>
        /// エラー番号
        /// </summary>
        public enum ErrorNo : ushort
        {
            None = 0,       //!< エラー無し
            DataError = 1   //!< データエラー
        }

        /// <summary>エラー情報リスト</summary>
        protected List<AppError> _errorList;

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppCheckResult()
        {
            _errorList = new List<AppError>();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="error">エラー情報</param>
        public AppCheckResult(AppError error)
            : this()
        {
            _errorList.Add(error);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorList">エラー情報リスト</param>
        public AppCheckResult(List<AppError> errorList)
        {
            _errorList = errorList ?? new List<AppError>();
        }
        #endregion

        /// <summary>
        /// エラー有無を取得する
        /// </summary>
        public bool IsError
        {
            get { return _errorList.Count > 0; }
        }

        /// <summary>
        /// エラー情報リストを取得する
        /// </summary>
        public List<AppError> ErrorList
        {
            get { return _errorList; }
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        /// <param name="guiScreenId">SCREEN_ID</param>
        /// <param name="guiUniqueCode">UNIQKEY</param>
        /// <returns>選択したボタンの結果を返す</returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(UInt16 guiScreenId, UInt16 guiUniqueCode)
        {
            return ShowMessageBox(null, guiScreenId, guiUniqueCode);
        }

        /// <summary>
        /// エラーメッセージボックスを表示する
        /// </summary>
        /// <param name="owner">ダイアログを表示する所有者を表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="guiScreenId">SCREEN_ID</param>
        /// <param name="guiUniqueCode">UNIQKEY</param>
        /// <returns>選択したボタンの結果を返す</returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(System.Windows.Forms.IWin32Window owner, UInt16 guiScreenId, UInt16 guiUniqueCode)
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;
            foreach (AppError error in _errorList)
            {
                error.ErrorCode.GuiScreenId = guiScreenId;
                error.ErrorCode.GuiUniqueCode = guiUniqueCode;
                result = (owner == null) ? error.ShowMessageBox() : error.ShowMessageBox(owner);
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    break;
                }
            }
            return result;
        }
    }
}
