/*
 * Converts network and clock-sync settings between managed detail objects and packed byte layouts
 * inside project-file structures, reading and writing each field through raw pointers at
 * hard-coded byte offsets. The ToNative methods write into memory the caller supplies and return
 * that same pointer. The FromNative methods build a new managed object. ToNativeNetwork and
 * ToNativeTime first fill every field from a freshly constructed default object. They then
 * overwrite only the fields that the source's selector values make relevant, so unselected fields
 * hold default values rather than whatever bytes the buffer held before.
 */
using System;

using Microsoft.VisualC;
using Data = GalleRex.QD81DL96.HSDLUtil.Data;
using StructureDefine = GalleRex.QD81DL96.HSDLUtil.StructureDefine;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    /// <summary>
    /// Writes a 5-byte block: the 4-byte address value at offset 0 and the enabled flag as one byte
    /// at offset 4. Convert.ToSByte on a bool gives 1 for true and 0 for false.
    /// </summary>
    internal static unsafe StructureDefine.ProjectFileVer1.tagIpAddressData* ToNativeIpAddress(StructureDefine.ProjectFileVer1.tagIpAddressData* t, Data.Detail.IpAddressData src)
    {
        byte* p = (byte*)t;
        *(uint*)p = src.UiIpAddress;
        *(sbyte*)(p + 4) = Convert.ToSByte(src.BEnabled);

        // The input pointer is returned unchanged, so the caller can pass it straight on.
        return t;
    }

    /// <summary>
    /// Reverses ToNativeIpAddress over the same 5-byte block. Any nonzero flag byte reads as
    /// enabled; for example, a stored 0xFF (-1 as sbyte) becomes true.
    /// </summary>
    internal static unsafe GalleRex.QD81DL96.HSDLUtil.Data.Detail.IpAddressData FromNativeIpAddress(StructureDefine.ProjectFileVer1.tagIpAddressData* t)
    {
        Data.Detail.IpAddressData retVal = new Data.Detail.IpAddressData();

        byte* p = (byte*)t;
        retVal.UiIpAddress = *(uint*)p;
        Byte b = Convert.ToByte(*(sbyte*)(p + 4) == 0 ? false : true);
        retVal.BEnabled = Convert.ToBoolean(b);

        return retVal;
    }

    /// <summary>
    /// Network layout, with no padding between fields: 0 address type, 1/6/11 address, mask and
    /// gateway (5 bytes each), 16 DNS type, 17/22 primary and secondary DNS, 27 host name, 59
    /// diagnosis flag, 60 interval (int), 64 target type, 65 target unit.
    /// </summary>
    internal static unsafe StructureDefine.ProjectFileVer1.tagNetworkData* ToNativeNetwork(StructureDefine.ProjectFileVer1.tagNetworkData* t, Data.Detail.NetworkData src)
    {
        // Every field is written once from this default object, so fields that the conditionals
        // below skip end up with default values.
        Data.Detail.NetworkData def = new Data.Detail.NetworkData();
        byte* p = (byte*)t;

        *(sbyte*)p = (sbyte)def.IpAddressType;
        // The three 5-byte address blocks sit back to back, which is why each offset is the
        // previous one plus 5.
        ToNativeIpAddress((StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 1), def.IpAddress);
        ToNativeIpAddress((StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 6), def.SubnetMask);
        ToNativeIpAddress((StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 11), def.DefaultGateway);
        *(sbyte*)(p + 16) = (sbyte)def.DnsServerType;
        ToNativeIpAddress((StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 17), def.PrimaryServer);
        ToNativeIpAddress((StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 22), def.SecondaryServer);
        // The host name slot runs from offset 27 up to 59, which is 32 bytes.
        WriteText32((Text32*)(p + 27), def.StrHostName);
        *(sbyte*)(p + 59) = Convert.ToSByte(def.BNetworkDiagnosis);
        *(int*)(p + 60) = def.IInterval;
        *(sbyte*)(p + 64) = (sbyte)def.TargetType;
        WriteText32((Text32*)(p + 65), def.StrTargetUnit);

        *(sbyte*)p = (sbyte)src.IpAddressType;
        // Address, mask and gateway from the source are copied only when the type is Specify; for
        // any other type the defaults written above stay. The inline writes match the
        // ToNativeIpAddress layout.
        if (src.IpAddressType == Data.Common.IpAddressType.Specify)
        {
            Data.Detail.IpAddressData ipAddress = src.IpAddress;
            StructureDefine.ProjectFileVer1.tagIpAddressData* ipAddressDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 1);
            *(uint*)ipAddressDst = ipAddress.UiIpAddress;
            *(sbyte*)((byte*)ipAddressDst + 4) = Convert.ToSByte(ipAddress.BEnabled);
            Data.Detail.IpAddressData subnetMask = src.SubnetMask;
            StructureDefine.ProjectFileVer1.tagIpAddressData* subnetMaskDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 6);
            *(uint*)subnetMaskDst = subnetMask.UiIpAddress;
            *(sbyte*)((byte*)subnetMaskDst + 4) = Convert.ToSByte(subnetMask.BEnabled);
            Data.Detail.IpAddressData gateway = src.DefaultGateway;
            StructureDefine.ProjectFileVer1.tagIpAddressData* gatewayDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 11);
            *(uint*)gatewayDst = gateway.UiIpAddress;
            *(sbyte*)((byte*)gatewayDst + 4) = Convert.ToSByte(gateway.BEnabled);
        }

        *(sbyte*)(p + 16) = (sbyte)src.DnsServerType;
        // Both DNS server blocks come from the source only when the DNS type is Specify.
        if (src.DnsServerType == Data.Common.DnsServerType.Specify)
        {
            Data.Detail.IpAddressData primary = src.PrimaryServer;
            StructureDefine.ProjectFileVer1.tagIpAddressData* primaryDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 17);
            *(uint*)primaryDst = primary.UiIpAddress;
            *(sbyte*)((byte*)primaryDst + 4) = Convert.ToSByte(primary.BEnabled);
            Data.Detail.IpAddressData secondary = src.SecondaryServer;
            StructureDefine.ProjectFileVer1.tagIpAddressData* secondaryDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 22);
            *(uint*)secondaryDst = secondary.UiIpAddress;
            *(sbyte*)((byte*)secondaryDst + 4) = Convert.ToSByte(secondary.BEnabled);
        }

        // The host name is written from the source unconditionally, replacing the default.
        WriteText32((Text32*)(p + 27), src.StrHostName);
        *(sbyte*)(p + 59) = Convert.ToSByte(src.BNetworkDiagnosis);
        // With diagnosis off, offsets 60 to 64 and the target unit keep their defaults. With
        // diagnosis on but a target type other than OtherUnit, only the interval and target type
        // come from the source.
        if (src.BNetworkDiagnosis)
        {
            *(int*)(p + 60) = src.IInterval;
            *(sbyte*)(p + 64) = (sbyte)src.TargetType;
            if (src.TargetType == Data.Common.TargetType.OtherUnit)
            {
                WriteText32((Text32*)(p + 65), src.StrTargetUnit);
            }
        }

        return t;
    }

    /// <summary>
    /// Every field is read no matter what the selector bytes say, so fields the writer skipped come
    /// back as the default values it stored there.
    /// </summary>
    internal static unsafe GalleRex.QD81DL96.HSDLUtil.Data.Detail.NetworkData FromNativeNetwork(StructureDefine.ProjectFileVer1.tagNetworkData* t)
    {
        Data.Detail.NetworkData retVal = new Data.Detail.NetworkData();
        byte* p = (byte*)t;

        // The raw byte is cast straight to the enum without a range check, so a byte outside the
        // defined members becomes an undefined enum value. The same holds for the other enum reads
        // below.
        retVal.IpAddressType = (Data.Common.IpAddressType)(*(sbyte*)p);

        Data.Detail.IpAddressData subnetMask, gateway, primary, secondary;

        // This and the next four address blocks repeat the FromNativeIpAddress logic inline,
        // treating any nonzero flag byte as true.
        StructureDefine.ProjectFileVer1.tagIpAddressData* ipAddressSrc = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 1);
        Data.Detail.IpAddressData ipAddress = new Data.Detail.IpAddressData();
        ipAddress.UiIpAddress = *(uint*)ipAddressSrc;
        Byte b = Convert.ToByte(*(sbyte*)((byte*)ipAddressSrc + 4) == 0 ? false : true);
        ipAddress.BEnabled = Convert.ToBoolean(b);
        retVal.IpAddress = ipAddress;

        StructureDefine.ProjectFileVer1.tagIpAddressData* subnetMaskSrc = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 6);
        subnetMask = new Data.Detail.IpAddressData();
        subnetMask.UiIpAddress = *(uint*)subnetMaskSrc;
        Byte b2 = Convert.ToByte(*(sbyte*)((byte*)subnetMaskSrc + 4) == 0 ? false : true);
        subnetMask.BEnabled = Convert.ToBoolean(b2);
        retVal.SubnetMask = subnetMask;

        StructureDefine.ProjectFileVer1.tagIpAddressData* gatewaySrc = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 11);
        gateway = new Data.Detail.IpAddressData();
        gateway.UiIpAddress = *(uint*)gatewaySrc;
        Byte b3 = Convert.ToByte(*(sbyte*)((byte*)gatewaySrc + 4) == 0 ? false : true);
        gateway.BEnabled = Convert.ToBoolean(b3);
        retVal.DefaultGateway = gateway;

        retVal.DnsServerType = (Data.Common.DnsServerType)(*(sbyte*)(p + 16));

        StructureDefine.ProjectFileVer1.tagIpAddressData* primarySrc = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 17);
        primary = new Data.Detail.IpAddressData();
        primary.UiIpAddress = *(uint*)primarySrc;
        Byte b4 = Convert.ToByte(*(sbyte*)((byte*)primarySrc + 4) == 0 ? false : true);
        primary.BEnabled = Convert.ToBoolean(b4);
        retVal.PrimaryServer = primary;

        StructureDefine.ProjectFileVer1.tagIpAddressData* secondarySrc = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 22);
        secondary = new Data.Detail.IpAddressData();
        secondary.UiIpAddress = *(uint*)secondarySrc;
        Byte b5 = Convert.ToByte(*(sbyte*)((byte*)secondarySrc + 4) == 0 ? false : true);
        secondary.BEnabled = Convert.ToBoolean(b5);
        retVal.SecondaryServer = secondary;

        // The host name is read from the same 32-byte slot that ToNativeNetwork fills at offset
        // 27.
        retVal.StrHostName = ReadText32((Text32*)(p + 27));

        // A nonzero diagnosis byte maps to true, the same as the address flags.
        Byte b6 = Convert.ToByte(*(sbyte*)(p + 59) == 0 ? false : true);
        retVal.BNetworkDiagnosis = Convert.ToBoolean(b6);
        retVal.IInterval = *(int*)(p + 60);
        retVal.TargetType = (Data.Common.TargetType)(*(sbyte*)(p + 64));
        // The target unit is read even when diagnosis is off or the target is not OtherUnit; in
        // that case it holds whatever the writer left, normally the default.
        retVal.StrTargetUnit = ReadText32((Text32*)(p + 65));

        return retVal;
    }

    /// <summary>
    /// Week-specify block of 7 bytes: month at 0, week at 1, weekday at 2, and the time value as a
    /// 4-byte int at 3.
    /// </summary>
    internal static unsafe StructureDefine.ProjectFileVer1.tagWeekSpecifyData* ToNativeWeekSpecify(StructureDefine.ProjectFileVer1.tagWeekSpecifyData* t, Data.Detail.WeekSpecifyData src)
    {
        byte* p = (byte*)t;
        *(sbyte*)p = (sbyte)src.MonthType;
        *(sbyte*)(p + 1) = (sbyte)src.WeekType;
        *(sbyte*)(p + 2) = (sbyte)src.WeekdayType;
        *(int*)(p + 3) = (int)src.TimeType;

        return t;
    }

    /// <summary>
    /// Reads back the 7-byte layout that ToNativeWeekSpecify writes, casting each stored value to
    /// its enum.
    /// </summary>
    internal static unsafe Data.Detail.WeekSpecifyData FromNativeWeekSpecify(StructureDefine.ProjectFileVer1.tagWeekSpecifyData* t)
    {
        Data.Detail.WeekSpecifyData retVal = new Data.Detail.WeekSpecifyData();

        byte* p = (byte*)t;
        retVal.MonthType = (Data.Common.MonthType)(*(sbyte*)p);
        retVal.WeekType = (Data.Common.WeekType)(*(sbyte*)(p + 1));
        retVal.WeekdayType = (Data.Common.WeekdayType)(*(sbyte*)(p + 2));
        retVal.TimeType = (Data.Common.TimeType)(*(int*)(p + 3));

        return retVal;
    }

    /// <summary>
    /// Date-specify block of 6 bytes: month at 0, day at 1, and the time value as a 4-byte int at
    /// 2.
    /// </summary>
    internal static unsafe StructureDefine.ProjectFileVer1.tagDateSpecifyData* ToNativeDateSpecify(StructureDefine.ProjectFileVer1.tagDateSpecifyData* t, Data.Detail.DateSpecifyData src)
    {
        byte* p = (byte*)t;
        *(sbyte*)p = (sbyte)src.MonthType;
        *(sbyte*)(p + 1) = (sbyte)src.DayType;
        *(int*)(p + 2) = (int)src.TimeType;

        return t;
    }

    /// <summary>
    /// Reads back the 6-byte layout that ToNativeDateSpecify writes.
    /// </summary>
    internal static unsafe Data.Detail.DateSpecifyData FromNativeDateSpecify(StructureDefine.ProjectFileVer1.tagDateSpecifyData* t)
    {
        Data.Detail.DateSpecifyData retVal = new Data.Detail.DateSpecifyData();

        byte* p = (byte*)t;
        retVal.MonthType = (Data.Common.MonthType)(*(sbyte*)p);
        retVal.DayType = (Data.Common.DayType)(*(sbyte*)(p + 1));
        retVal.TimeType = (Data.Common.TimeType)(*(int*)(p + 2));

        return retVal;
    }

    /// <summary>
    /// Time layout: 0 and 7 hold the two week blocks, 14 and 20 the two date blocks, 26 sync type,
    /// 27 SNTP address (5 bytes), 32 time zone (Int16), 34 summer-time flag, 35 summer-time type,
    /// 36 timing type, 37 interval (int), 41 hour, 42 minute, 43 to 49 the day flags from Monday to
    /// Sunday.
    /// </summary>
    internal static unsafe StructureDefine.ProjectFileVer1.tagTimeData* ToNativeTime(StructureDefine.ProjectFileVer1.tagTimeData* t, Data.Detail.TimeData src)
    {
        Data.Detail.TimeData def = new Data.Detail.TimeData();
        byte* p = (byte*)t;

        // Indexes 0 and 1 are read from both the default arrays and later the source arrays, so
        // each array needs at least two entries or an index exception is thrown.
        Data.Detail.WeekSpecifyData weekStart = def.WeekSpecifyDataArray[0];
        *(sbyte*)p = (sbyte)weekStart.MonthType;
        *(sbyte*)(p + 1) = (sbyte)weekStart.WeekType;
        *(sbyte*)(p + 2) = (sbyte)weekStart.WeekdayType;
        *(int*)(p + 3) = (int)weekStart.TimeType;

        Data.Detail.WeekSpecifyData weekEnd = def.WeekSpecifyDataArray[1];
        // The end entry follows the 7-byte start entry, so it begins at offset 7. The date blocks
        // start at 14 and 20 for the same reason.
        byte* weekEndDst = p + 7;
        *(sbyte*)weekEndDst = (sbyte)weekEnd.MonthType;
        *(sbyte*)(weekEndDst + 1) = (sbyte)weekEnd.WeekType;
        *(sbyte*)(weekEndDst + 2) = (sbyte)weekEnd.WeekdayType;
        *(int*)(weekEndDst + 3) = (int)weekEnd.TimeType;

        Data.Detail.DateSpecifyData dateStart = def.DateSpecifyDataArray[0];
        byte* dateStartDst = p + 14;
        *(sbyte*)dateStartDst = (sbyte)dateStart.MonthType;
        *(sbyte*)(dateStartDst + 1) = (sbyte)dateStart.DayType;
        *(int*)(dateStartDst + 2) = (int)dateStart.TimeType;

        Data.Detail.DateSpecifyData dateEnd = def.DateSpecifyDataArray[1];
        byte* dateEndDst = p + 20;
        *(sbyte*)dateEndDst = (sbyte)dateEnd.MonthType;
        *(sbyte*)(dateEndDst + 1) = (sbyte)dateEnd.DayType;
        *(int*)(dateEndDst + 2) = (int)dateEnd.TimeType;

        *(sbyte*)(p + 26) = (sbyte)def.SynchronousType;

        // The SNTP default is written inline using the same 5-byte address layout as
        // ToNativeIpAddress.
        Data.Detail.IpAddressData defSntp = def.SntpAddress;
        StructureDefine.ProjectFileVer1.tagIpAddressData* defSntpDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 27);
        *(uint*)defSntpDst = defSntp.UiIpAddress;
        *(sbyte*)((byte*)defSntpDst + 4) = Convert.ToSByte(defSntp.BEnabled);

        *(Int16*)(p + 32) = (Int16)def.TimeZoneType;
        *(sbyte*)(p + 34) = Convert.ToSByte(def.BSummerTime);
        *(sbyte*)(p + 35) = (sbyte)def.SummerTimeType;
        *(sbyte*)(p + 36) = (sbyte)def.SynchronousTimingType;
        *(int*)(p + 37) = def.IInterval;
        *(sbyte*)(p + 41) = (sbyte)def.HourType;
        *(sbyte*)(p + 42) = (sbyte)def.MinuteType;
        *(sbyte*)(p + 43) = Convert.ToSByte(def.BMonday);
        *(sbyte*)(p + 44) = Convert.ToSByte(def.BTuesday);
        *(sbyte*)(p + 45) = Convert.ToSByte(def.BWednesday);
        *(sbyte*)(p + 46) = Convert.ToSByte(def.BThursday);
        *(sbyte*)(p + 47) = Convert.ToSByte(def.BFriday);
        *(sbyte*)(p + 48) = Convert.ToSByte(def.BSaturday);
        *(sbyte*)(p + 49) = Convert.ToSByte(def.BSunday);

        *(sbyte*)(p + 26) = (sbyte)src.SynchronousType;
        // Apart from the sync type itself, no source value is written unless the type is Sntp;
        // otherwise offsets 0 to 25 and 27 to 49 all keep their defaults.
        if (src.SynchronousType == Data.Common.SynchronousType.Sntp)
        {
            Data.Detail.IpAddressData sntp = src.SntpAddress;
            StructureDefine.ProjectFileVer1.tagIpAddressData* sntpDst = (StructureDefine.ProjectFileVer1.tagIpAddressData*)(p + 27);
            *(uint*)sntpDst = sntp.UiIpAddress;
            *(sbyte*)((byte*)sntpDst + 4) = Convert.ToSByte(sntp.BEnabled);

            *(Int16*)(p + 32) = (Int16)src.TimeZoneType;
            *(sbyte*)(p + 34) = Convert.ToSByte(src.BSummerTime);
            if (src.BSummerTime)
            {
                *(sbyte*)(p + 35) = (sbyte)src.SummerTimeType;
                // Week mode writes only offsets 0 to 13 and Date mode only offsets 14 to 25, and
                // the other pair keeps its defaults. For example, Date with summer time on leaves
                // bytes 0 to 13 as the default week entries.
                if (src.SummerTimeType == Data.Common.SummerTimeType.Week)
                {
                    // The helpers are pointed into this structure at the same offsets as the
                    // inline default writes above, so both paths share one layout.
                    ToNativeWeekSpecify((StructureDefine.ProjectFileVer1.tagWeekSpecifyData*)p, src.WeekSpecifyDataArray[0]);
                    ToNativeWeekSpecify((StructureDefine.ProjectFileVer1.tagWeekSpecifyData*)(p + 7), src.WeekSpecifyDataArray[1]);
                }
                else if (src.SummerTimeType == Data.Common.SummerTimeType.Date)
                {
                    ToNativeDateSpecify((StructureDefine.ProjectFileVer1.tagDateSpecifyData*)(p + 14), src.DateSpecifyDataArray[0]);
                    ToNativeDateSpecify((StructureDefine.ProjectFileVer1.tagDateSpecifyData*)(p + 20), src.DateSpecifyDataArray[1]);
                }
            }

            *(sbyte*)(p + 36) = (sbyte)src.SynchronousTimingType;
            // Cycle writes only the interval at 37. Time writes the hour, minute and day flags at
            // 41 to 49 and leaves the interval at its default. Any other timing value leaves all
            // of these at their defaults.
            if (src.SynchronousTimingType == Data.Common.SynchronousTimingType.Cycle)
            {
                *(int*)(p + 37) = src.IInterval;
            }
            else if (src.SynchronousTimingType == Data.Common.SynchronousTimingType.Time)
            {
                *(sbyte*)(p + 41) = (sbyte)src.HourType;
                *(sbyte*)(p + 42) = (sbyte)src.MinuteType;
                *(sbyte*)(p + 43) = Convert.ToSByte(src.BMonday);
                *(sbyte*)(p + 44) = Convert.ToSByte(src.BTuesday);
                *(sbyte*)(p + 45) = Convert.ToSByte(src.BWednesday);
                *(sbyte*)(p + 46) = Convert.ToSByte(src.BThursday);
                *(sbyte*)(p + 47) = Convert.ToSByte(src.BFriday);
                *(sbyte*)(p + 48) = Convert.ToSByte(src.BSaturday);
                *(sbyte*)(p + 49) = Convert.ToSByte(src.BSunday);
            }
        }

        // Only the sync type, time zone, summer-time flag and whichever branches ran carry source
        // values; everything else holds the defaults written first.
        return t;
    }
}
}
