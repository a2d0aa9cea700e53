/*
 * Error-information function ID enum whose one member reuses
 * LibErrorInfo.UNIT_LOOKUP_CLIENT_FUNC_ID.
 */
namespace GalleRex.HsDataLoggerUnit
{
    /// <summary>
    /// エラー情報の機能ID(階層)
    /// </summary>
    internal enum MCProtocolLayer : ushort
    {
        COMMON_LAYER = LibErrorInfo.UNIT_LOOKUP_CLIENT_FUNC_ID
    }
}
