// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // \bIɂ镶ꂪɑȂڂΏۃt@CpXGbf[^NX
    // @:547960-001-02
    // ------------------------------------------------------------------
    public class PasteFilePathTextCheckValueError : PasteError
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public PasteFilePathTextCheckValueError(int row, int col, string colName)
            : base(row, col)
        {
            // Row and column go to the PasteError base; only the column name is placed in the
            // text, as format argument 0, formatted with the invariant culture.
            MessageText = string.Format(
                System.Globalization.CultureInfo.InvariantCulture, 
                Resources.PasteFilePathTextCheckValueErrorMessageFormat, 
                colName
            );
        }
    }
}
