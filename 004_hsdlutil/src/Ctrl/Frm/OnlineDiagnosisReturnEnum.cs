/*
 * Return value kinds: None is 0, and Error follows as 1.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    // 戻り値
    public enum OnlineDiagnosisReturnEnum
    {
        // なし
        None = 0,
        Error
              
    }
}
