/*
 * Callback receiving a raw byte array of distributed data, without a sender.
 */
namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitDistributeDataReceivedEventHandler( byte[] data );
}
