/*
 * States of a CSV parsing loop, with implicit values 0 through 4 in order.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// CSV解析状態
    /// </summary>
    internal enum CSV_PARSE_STATUS
    {
        NEW,        // 0
        EDIT,       // 1
        QUOTE,      // 2
        ESCAPE,     // 3
        RETURN      // 4
    }
}
