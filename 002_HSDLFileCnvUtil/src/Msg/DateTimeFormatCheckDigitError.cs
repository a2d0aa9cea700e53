// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // \\[XtxG[NX
    // @: 544044-004-10
    // ------------------------------------------------------------------
    public class DateTimeFormatCheckDigitError : AppError
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public DateTimeFormatCheckDigitError()
        {
            // Takes the message from the DateTimeFormatCheckDigitErrorMessage resource; this error
            // adds no values of its own to the text.
            MessageText = Resources.DateTimeFormatCheckDigitErrorMessage;
        }
    }
}
