// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // L[()NX
    // @: '0001
    // ------------------------------------------------------------------
    public class FormCancelConfirm : AppConfirm
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public FormCancelConfirm()
        {
            // Takes the confirmation text from the FormCancelConfirmMessage resource and passes no
            // arguments.
            MessageText = Resources.FormCancelConfirmMessage;
        }
    }
}
