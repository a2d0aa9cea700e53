// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      
// -----------------------------------------------------------------------------
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Properties;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Msg
{
    // ------------------------------------------------------------------
    // ϊΏۃt@CXgǉug()NX
    // @: 544018-001-10
    // ------------------------------------------------------------------
    public class FileCnvAddInformation : AppInformation
    {
        // ------------------------------------------------------------------
        // Cs킹, 
        // ------------------------------------------------------------------
        public FileCnvAddInformation()
        {
            // Takes the information text from the FileCnvAddInformationMessage resource; it uses
            // no arguments, so the text is fixed for a given culture.
            MessageText = Resources.FileCnvAddInformationMessage;
        }
    }
}
