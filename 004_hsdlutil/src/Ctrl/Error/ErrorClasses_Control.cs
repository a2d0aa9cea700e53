/*
 * Two error types for the control layer. The first reports a block-number format problem in a
 * recipe file: its constructor passes the row and column to the base and builds the message from a
 * resource format and one argument. The second reports an unsupported model, using a fixed
 * resource message and the error icon.
 */
using System;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Ctrl.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Properties;


namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Error {
    /// <summary>
    /// ファイルフォーマットチェックブロック番号エラークラス
    ///   ・入力した内容を下記メッセージを表示して拒否する。
    ///     - %1行目、%2列目が不正です
    /// </summary>
    public class OpenRecipeFileFormatCheckBlockNumberError : OpenRecipeFileFormatCheckError {
        // クラスコード
        private const ushort CLASS_CODE = 5376;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        /// <param name="row">エラー箇所行番号</param>
        /// <param name="col">エラー箇所列番号</param>
        public OpenRecipeFileFormatCheckBlockNumberError(UInt16 guiScreenId, UInt16 guiUniqueCode, int row, int col, String arg1)
            : base(guiScreenId, guiUniqueCode, row, col) {
            // This runs after the base constructor, so this title replaces whatever the base set.
            // arg1 is the only value inserted into the format; row and col are used only by the
            // base.
            _errorTitle = string.Format(Resources.OpenRecipeFileFormatCheckBlockNumberErrorMessageFormat, arg1);
        }

        #endregion
    }


    /// <summary>
    /// 非対応機種エラークラス
    /// </summary>
    public class OnlineSupportModelError : CtrlError {

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUI画面番号</param>
        /// <param name="guiUniqueCode">GUIコード(同一画面内での独自番号)</param>
        public OnlineSupportModelError(UInt16 guiScreenId, UInt16 guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, Resources.OnlineSupportModelErrorMessage) {
        }

        #endregion
    }
}
