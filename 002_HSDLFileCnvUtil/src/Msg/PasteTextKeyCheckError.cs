/*
 * Paste error for a failed PASTEJKEY match check. The row and column pass to the PasteError base,
 * and the message text carries the column name.
 */
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// PASTEJKEY一致チェックエラークラス
    /// </summary>
    public class PasteTextKeyCheckError : PasteError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">エラー行</param>
        /// <param name="col">エラー列</param>
        /// <param name="colName">エラー列名（PASTEJKEY列名）</param>
        public PasteTextKeyCheckError(int row,int col,string colName)
            : base(row,col)
        {
            // colName is passed as format argument 0 of the resource string, and InvariantCulture
            // makes the formatting ignore the current locale.
            MessageText = string.Format(CultureInfo.InvariantCulture,
                                        Resources.PasteTextKeyCheckErrorMessageFormat,
                                        colName);
        }
    }
}
