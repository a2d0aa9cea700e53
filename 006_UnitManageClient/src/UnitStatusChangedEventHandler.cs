/*
 * Callback signature for unit status changes, carrying a 16-bit status and an option value.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{
    public delegate void UnitStatusChangedEventHandler( UInt16 status, int optionValue );
}
