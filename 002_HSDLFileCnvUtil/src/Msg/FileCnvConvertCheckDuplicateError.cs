// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using System.Globalization;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // ϊΏۃt@CϊgokgG[NX
    // @: 544018-001-13
    // ------------------------------------------------------------------
    public class FileCnvConvertCheckDuplicateError : AppError
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public FileCnvConvertCheckDuplicateError(string number1, string number2)
        {
            // number1 and number2 become format arguments 0 and 1 in that order; if the resource
            // format refers to an index above 1, string.Format throws FormatException.
            MessageText = string.Format(
                CultureInfo.InvariantCulture, 
                Resources.FileCnvConvertCheckDuplicateErrorMessageFormat, 
                number1, 
                number2
            );
        }
    }
}
