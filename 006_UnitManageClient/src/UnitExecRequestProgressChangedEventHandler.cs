/*
 * Progress callback for request execution, passing current and total values.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitExecRequestProgressChangedEventHandler( object sender, int currentValue, int totalValue );
}
