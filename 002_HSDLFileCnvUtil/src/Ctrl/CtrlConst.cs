// -----------------------------------------------------------------------------
//  C ＠WS11V(W05-00-07)
//      萔``FbN{bNX
// -----------------------------------------------------------------------------

namespace GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl
{
    // ------------------------------------------------------------------
    // 萔`FbN{bNX NX
    // @: '0001
    // ------------------------------------------------------------------
    public static class CtrlConst
    {
        /// <summary>
        /// t@CꗗOnC
        /// </summary>
        public const int FlexGridHeaderRowHeight = 15;

        /// <summary>
        /// t@CꗗsC
        /// </summary>
        public const int FlexGridRowHeight = 18;
    }
}
