/*
 * Progress callback for file upload, passing current and total send sizes.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitPutFileProgressChangedEventHandler( object sender, long currentSendSize, long totalSendSize );
}
