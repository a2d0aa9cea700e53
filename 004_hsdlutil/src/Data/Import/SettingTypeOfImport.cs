
/*
 * Names each kind of CSV setting file an import can handle, numbered 0 to 15 in order, so
 * default(SettingTypeOfImport) is Network, not None.
 */
namespace GalleRex.QD81DL96.HSDLUtil.Data.Import
{
    /// <summary>
    /// インポートするCSVファイルの種類です。
    /// </summary>
    public enum SettingTypeOfImport : int
    {
        Network,
        TimeSync,
        Account,
        AutoLogging,
        HighSpeedSampling,
        CompactFlashCard,
        AccessCpu,
        Ftp,
        FtpOption,
        MailSender,
        MailTarget,
        MailOption,
        DataLogging,
        EventLogging,
        Report,
        None,
    }
}
