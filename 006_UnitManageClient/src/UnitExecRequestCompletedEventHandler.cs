/*
 * Completion callback for an executed request, also passing response code and size.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitExecRequestCompletedEventHandler( object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject, ushort responseCode, int responseSize );
}
