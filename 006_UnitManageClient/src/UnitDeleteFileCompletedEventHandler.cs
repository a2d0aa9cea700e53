/*
 * Completion callback for file deletion, reporting error, cancel and exception.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitDeleteFileCompletedEventHandler( object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject );
}
