/*
 * Completion callback for file retrieval, passing the received size and file bytes.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitGetFileCompletedEventHandler( object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject, long receiveSize, byte[] fileData );
}
