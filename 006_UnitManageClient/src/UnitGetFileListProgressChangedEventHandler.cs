/*
 * Progress callback for file listing, passing a file count.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitGetFileListProgressChangedEventHandler( object sender, int fileCount );
}
