/*
 * Callback signature for a finished connect, reporting error, cancel and exception.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitConnectCompletedEventHandler( object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject );
}
