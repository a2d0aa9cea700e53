// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // o̓tH[}bgw菬̈Gbf[^NX
    // @: 547597-001-15
    // ------------------------------------------------------------------
    public class PasteOutputFormatCheckError : PasteError
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public PasteOutputFormatCheckError(int row, int col)
            : base(row, col)
        {
            // Row and column go to the PasteError base; the text is the fixed
            // PasteOutputFormatCheckErrorMessage resource with no arguments.
            MessageText = Resources.PasteOutputFormatCheckErrorMessage;
        }
    }
}
