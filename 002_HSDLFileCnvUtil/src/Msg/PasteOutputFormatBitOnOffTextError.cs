/*
 * Paste error for a bit output format whose ON and OFF texts are the same; the row and column go
 * to the base class, and the message comes from the resources.
 */
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    /// <summary>
    /// 貼り付けBIT出力書式ON/OFF文言同値エラー
    /// </summary>
    public class PasteOutputFormatBitOnOffTextError : PasteError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PasteOutputFormatBitOnOffTextError(int row, int col)
            : base(row, col)
        {
            MessageText = Resources.PasteOutputFormatBitOnOffTextErrorMessage;
        }
    }
}
