// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // AvȪI()NX
    // @: 544018-002-03
    // ------------------------------------------------------------------
    public class AppExitConfirm : AppConfirm
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public AppExitConfirm()
        {
            // Sets the text shown by the AppConfirm base from the AppExitConfirmMessage resource,
            // so the wording follows the resource set for the current UI culture.
            MessageText = Resources.AppExitConfirmMessage;
        }
    }
}
