/*
 * Completion callback for file upload, reporting error, cancel, exception and sent size.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitPutFileCompletedEventHandler( object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject, long sendSize );
}
