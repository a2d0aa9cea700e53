/*
 * Wraps either one AppError or a list of them in an AppCheckResult, so they can travel as a thrown
 * exception. Both display methods only forward the screen id and unique code, plus the owner if
 * one is given, to that result.
 */
using System;
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtilBase.Ctrl.Common;

namespace GalleRex.QD81DL96.HSDLUtil
{
    /// <summary>
    /// アプリケーション例外クラス。
    /// </summary>
    public class AppException : Exception
    {
        /// <summary>
        /// CLASS_CODE：クラス(AppException)コード(1byte)
        /// </summary>
        private const UInt16 CLASS_CODE = 5;

        /// <summary>
        /// Set by each constructor and never replaced, so every ShowMessageBox call works on the
        /// errors given at construction.
        /// </summary>
        protected AppCheckResult _result;

        /// <summary>
        /// A single error and a list of errors are both stored as one AppCheckResult, so callers
        /// display either kind the same way.
        /// </summary>
        public AppException(AppError error)
        {
            _result = new AppCheckResult(error);
        }

        public AppException(List<AppError> errorList)
        {
            _result = new AppCheckResult(errorList);
        }

        #region GUIのエラー表示関連
        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        /// <param name="guiScreenId">SCREEN_ID </param>
        /// <param name="guiUniqueCode">UNIQKEY </param>
        /// <returns></returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(UInt16 guiScreenId, UInt16 guiUniqueCode)
        {
            // The DialogResult comes from AppCheckResult unchanged.
            return _result.ShowMessageBox(guiScreenId, guiUniqueCode);
        }


        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        /// <param name="owner">ダイアログを表示する所有者を表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="guiScreenId">SCREEN_ID </param>
        /// <param name="guiUniqueCode">UNIQKEY </param>
        /// <returns></returns>
        public System.Windows.Forms.DialogResult ShowMessageBox(System.Windows.Forms.IWin32Window owner, UInt16 guiScreenId, UInt16 guiUniqueCode)
        {
            return _result.ShowMessageBox(owner, guiScreenId, guiUniqueCode);
        }
        #endregion
    }
}
