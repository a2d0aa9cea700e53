/*
 * Paste error for the given row and column, whose message text comes from the
 * PasteOutputFormatHexEnabledCheckErrorMessage resource. The position itself is handled by the
 * PasteError base constructor.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// ペースト時の出力形式16進数有効チェックエラークラス
    /// </summary>
    public class PasteOutputFormatHexEnabledCheckError : PasteError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">エラー発生行位置</param>
        /// <param name="col">エラー発生列位置</param>
        public PasteOutputFormatHexEnabledCheckError(int row, int col)
            : base(row, col)
        {
            this.MessageText = Resources.PasteOutputFormatHexEnabledCheckErrorMessage;
        }
    }
}
