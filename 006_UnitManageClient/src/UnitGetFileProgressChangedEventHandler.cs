/*
 * Progress callback for file retrieval, passing current and total receive sizes.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitGetFileProgressChangedEventHandler( object sender, long currentReceiveSize, long totalReceiveSize );
}
