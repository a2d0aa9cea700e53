namespace GalleRex.QD81DL96.HSDLUtil.Ctrl.Common
{
    /// <summary>
    /// ツリーのアイコン番号(BaseForm の treeViewIcon の並び)
    /// </summary>
    public enum TreeImageType
    {
        /// <summary>
        /// Values are image list indexes, so member order must match the icon order in the tree's
        /// image list, starting at zero.
        /// </summary>
        Project = 0,    // icoRoot
        System,         // icoSystem
        Logging,        // icoLogging
        Event,          // icoEvent
        Report,         // icoReport
        Network,        // icoSystemNetwork
        Time,           // icoSystemTime
        AccessCpu,      // icoSystemAccessCpu
        Ftp,            // icoSystemFtp
        Mail,           // icoSystemMail
        Account,        // icoSystemAccount
        AutoStart,      // icoSystemAutoStart
        Scan,           // icoSystemScan
        Flash           // icoSystemCompactFlash
    }
}
