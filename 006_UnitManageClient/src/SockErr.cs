/*
 * WinSock error numbers as named integer constants; each equals the WinSock code of the same name,
 * e.g. ETIMEDOUT is WSAETIMEDOUT, 10060, a connection attempt that timed out.
 */
namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// ソケットエラーコード(WinSock)
    /// </summary>
    internal static class SockErr
    {
        public const int EWOULDBLOCK  = 10035;
        public const int ENETUNREACH  = 10051;
        public const int ECONNABORTED = 10053;
        public const int ECONNRESET   = 10054;
        public const int ENOBUFS      = 10055;
        public const int EISCONN      = 10056;
        public const int ENOTCONN     = 10057;
        public const int ETIMEDOUT    = 10060;
        public const int ECONNREFUSED = 10061;
        public const int EHOSTUNREACH = 10065;
    }
}
