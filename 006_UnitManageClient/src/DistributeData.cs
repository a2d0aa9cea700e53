/*
 * Holds one item of one of two kinds, chosen by constructor: a byte payload, or a unit status with
 * an option.
 */
using System;

namespace GalleRex.HsDataLoggerUnit
{

    internal class DistributeData
    {
        public const int TYPE_NORMAL = 1;
        public const int TYPE_UNIT_STATUS = 2;

        /// <summary>
        /// Check this first, since fields of the other kind keep their defaults (null Data, zero
        /// status and option).
        /// </summary>
        public int Type;
        public byte[] Data;

        public ushort UnitStatus;
        public int StatusOption;

        public DistributeData(byte[] data)
        {
            Type = TYPE_NORMAL;
            Data = data;
        }

        public DistributeData(ushort unitStatus, int statusOption)
        {
            Type = TYPE_UNIT_STATUS;
            UnitStatus = unitStatus;
            StatusOption = statusOption;
        }
    }

}
