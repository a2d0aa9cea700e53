/*
 * Progress callback for file deletion, passing a delete count.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitDeleteFileProgressChangedEventHandler( object sender, int deleteCount );
}
