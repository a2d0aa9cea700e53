// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // \bIɂ镶񒷐Gbf[^NX
    // @: '0001
    // ------------------------------------------------------------------
    public class PasteTextMaxLengthError : PasteError
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public PasteTextMaxLengthError(int row, int col, string colName, int maxLength)
            : base(row, col)
        {
            // The column name is argument 0 and the limit is argument 1, both formatted with the
            // invariant culture; for example, maxLength 32 is written as "32" whatever the user's
            // locale.
            MessageText = string.Format(
                System.Globalization.CultureInfo.InvariantCulture, 
                Resources.PasteTextMaxLengthErrorMessageFormat, 
                colName, 
                maxLength.ToString(System.Globalization.CultureInfo.InvariantCulture)
            );
        }
    }
}
