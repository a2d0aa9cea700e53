/*
 * Defines report control request kinds, numbered 0 to 4 (stop, start, trigger, last-file fetch,
 * one-shot), and an instruction struct that pairs a kind with an index.
 */
using GalleRex.QD81DL96.HSDLUtil;

namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Frm
{
    //======================レポート機能通信インストラクション定義===========================================//
    /// <summary>
    /// レポート機能制御通信種別
    /// </summary>
    public enum ReportControlEnum
    {
        Stop = 0,
        Start = 1,
        Trigger = 2,
        LastFileGet = 3,
        Oneshot = 4
    }

    /// <summary>
    /// レポート機能制御通信インストラクション構造体
    /// </summary>
    public struct ReportControlInstraction
    {
        public ReportControlEnum reportControlEnum;
        public int index;

    }
}
