/*
 * Tree-view node states, with implicit values 0 through 3.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    /// <summary>
    /// ツリービューのノード状態取得enum
    /// </summary>
    public enum NodeState
    {
        BASE,
        ADD,
        OVERWRITE,
        IMPORTE
    }
}
