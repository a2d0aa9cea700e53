/*
 * Completion callback for file listing, passing the resulting UnitFileInfo array.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitGetFileListCompletedEventHandler( object sender, bool isError, bool isCanceled, UnitManageClientException exceptionObject, UnitFileInfo[] fileList );
}
