namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// Unit接続タイプ
    /// </summary>
    public enum UnitConnectType : int
    {
        /// <summary>
        /// IPアドレス指定
        /// </summary>
        IP_ADDRESS = 0,
        /// <summary>
        /// Ethernet直接接続指定
        /// </summary>
        ETHER_DIRECT = 1
    };
}
