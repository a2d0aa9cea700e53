// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // o̓tH[}bg̊m()NX
    // @: '0001
    // ------------------------------------------------------------------
    public class OutputFormatDefaultConfirm : AppConfirm
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public OutputFormatDefaultConfirm()
        {
            // Takes the confirmation text from the OutputFormatDefaultConfirmMessage resource and
            // passes no arguments.
            MessageText = Resources.OutputFormatDefaultConfirmMessage;
        }
    }
}
