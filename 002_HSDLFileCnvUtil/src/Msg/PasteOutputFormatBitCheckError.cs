// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // R[ĥ͎ݒł̈Gbf[^NX
    // @: 547960-501-07
    // ------------------------------------------------------------------
    public class PasteOutputFormatBitCheckError : PasteError
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public PasteOutputFormatBitCheckError(int row, int col)
            : base(row, col)
        {
            // Row and column go to the PasteError base; the text is the fixed
            // PasteOutputFormatBitCheckErrorMessage resource with no arguments.
            MessageText = Resources.PasteOutputFormatBitCheckErrorMessage;
        }
    }
}
