// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      a
// -----------------------------------------------------------------------------
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLFileCnvUtil.App;

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Info
{
    // ------------------------------------------------------------------
    // CsXNX
    // ------------------------------------------------------------------
    public class CnvResultInfo
    {
        // ------------------------------------------------------------------
        // oϐ
        // ------------------------------------------------------------------
        // L
        private bool _isCanceled = false;

        // CsX
        private AppResult _result = new AppResult();

        // Cť@ꗗC
        private List<CnvFileInfo> _cnvFileInfoList = new List<CnvFileInfo>();

        // ------------------------------------------------------------------
        // public lC^tF[Xp
        // ------------------------------------------------------------------
        // L
        public bool IsCanceled
        {
            // Starts false; nothing in this class sets it.
            get { return _isCanceled; }
            set { _isCanceled = value; }
        }

        // CsX
        public AppResult Result
        {
            // Starts as a new AppResult, not null, but the setter accepts any value, null
            // included.
            get { return _result; }
            set { _result = value; }
        }

        // Cť@ꗗC
        public List<CnvFileInfo> CnvFileInfoList
        {
            // Getter only: the list object is created once with the instance, and callers add
            // entries to that same list.
            get { return _cnvFileInfoList; }

        }
    }
}
