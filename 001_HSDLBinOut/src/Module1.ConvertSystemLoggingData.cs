/*
 * Converts settings objects into fixed-layout binary records through unsafe pointers, placing each
 * field at a hard-coded byte offset instead of using struct members. Strings go through the
 * WriteText16/32/64/256 helpers, enums are narrowed to single bytes, and booleans are stored as 0
 * or 1. Larger records are built by calling the smaller converters at offsets inside the parent:
 * the system record holds the FTP, mail and account records, and condition records sit inside the
 * trigger and condition-order records. Optional records begin with a presence byte. The caller
 * must supply a buffer at least as large as each layout. The condition converter reads static
 * CSettingBinary state, so that state must be set first.
 */
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.UnitFileVer1;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using System.Diagnostics;
using System;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

internal partial class Module1
{
    /// <summary>
    /// Builds a 178-byte FTP record: a presence byte, then server (1..64), user (65..96), password
    /// (97..112), directory (113..176) and a mode byte at 177. The sum 1+64+32+16+64+1 = 178
    /// matches the stride ConvertSystemSettingData uses for its FTP array.
    /// </summary>
    internal static unsafe tagFtpData* ConvertFtpData(tagFtpData* t, FtpData src)
    {
        // For a null entry only the presence byte is cleared; the other bytes keep whatever the
        // buffer already held.
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        WriteText64(((Text64*)((long)t + 1)), src.StrFtpServerName);
        WriteText32(((Text32*)((long)t + 65)), src.StrLoginUserName);
        WriteText16(((Text16*)((long)t + 97)), src.StrLoginPassword);
        WriteText64(((Text64*)((long)t + 113)), src.StrDirectry);
        // Port mode is stored as 1; every other FtpModeType value is stored as 0.
        if ((src.FtpModeType == FtpModeType.Port))
        {
            *((sbyte*)t + 177) = ((sbyte)(1));
        }
        else
        {
            *((sbyte*)t + 177) = ((sbyte)(0));
        }
        return t;
    }

    /// <summary>
    /// Writes a 289-byte mail recipient entry: presence byte, group name at 1 and address at 33, so
    /// 1+32+256 = 289.
    /// </summary>
    internal static unsafe tagMailDetailData* ConvertMailDetailData(tagMailDetailData* t, MailDetailData src)
    {
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        WriteText32(((Text32*)((long)t + 1)), src.StrGroupName);
        WriteText256(((Text256*)((long)t + 33)), src.StrMailAddress);
        return t;
    }

    /// <summary>
    /// Writes the mail block as 16 recipient entries followed by the SMTP/POP settings, 4874 bytes
    /// in total. That is the gap between the mail offset 10859 and the account offset 15733 in the
    /// system record.
    /// </summary>
    internal static unsafe tagMailData* ConvertMailData(tagMailData* t, MailData src)
    {
        tagMailData* p;
        int i = 0;
        p = t;
        do
        {
            // The loop writes the same layout as ConvertMailDetailData inline, including the
            // presence byte for null slots. The source array must therefore have at least 16
            // elements.
            MailDetailData detail = src.MailDetailDataArray[i];
            if (((object)detail) == null)
            {
                *((sbyte*)p) = 0;
            }
            else
            {
                *((sbyte*)p) = 1;
                // 33 - 32 evaluates to offset 1, which is where the group name sits in the
                // 289-byte entry.
                WriteText32(((Text32*)((long)p + 33 - 32)), detail.StrGroupName);
                WriteText256(((Text256*)((long)p + 33)), detail.StrMailAddress);
            }
            i++;
            p = ((tagMailData*)((long)p + 289));
        }
        while ((i < 16));
        // 16 × 289 = 4624, so the server settings begin right after the last recipient entry.
        WriteText64(((Text64*)((long)t + 4624)), src.StrSmtpServerName);
        // Normal and Submission map to the standard ports 25 and 587. Any other type stores the
        // user-entered ISmtpPortOther.
        if ((src.ISmtpPortType == SmtpPortType.Normal))
        {
            *((int*)((long)t + 4688)) = 25;
        }
        else if ((src.ISmtpPortType == SmtpPortType.Submission))
        {
            *((int*)((long)t + 4688)) = 587;
        }
        else
        {
            *((int*)((long)t + 4688)) = src.ISmtpPortOther;
        }
        // The remaining fields are packed back to back. They are the address (4692), the auth flag
        // (4756), the auth type byte (4757), user (4758), password (4790), POP server (4806) and
        // the POP port int (4870).
        WriteText64(((Text64*)((long)t + 4692)), src.StrMailAddress);
        *((sbyte*)t + 4756) = ((sbyte)(((src.BAuthentication == false) ? 0 : 1)));
        *((sbyte*)t + 4757) = ((sbyte)(src.AuthenticationType));
        WriteText32(((Text32*)((long)t + 4758)), src.StrUserName);
        WriteText16(((Text16*)((long)t + 4790)), src.StrPassword);
        WriteText64(((Text64*)((long)t + 4806)), src.StrPopServerName);
        // POP has only one fixed choice: Normal becomes 110, and any other value uses
        // IPopPortOther.
        if ((src.IPopPortType == PopPortType.Normal))
        {
            *((int*)((long)t + 4870)) = 110;
        }
        else
        {
            *((int*)((long)t + 4870)) = src.IPopPortOther;
        }
        return t;
    }

    /// <summary>
    /// Produces a 54-byte account entry: presence byte, user (1..32), password (33..48), authority
    /// byte at 49 and four 0/1 permission flags at 50..53.
    /// </summary>
    internal static unsafe tagAccountDetailData* ConvertAccountDetailData(tagAccountDetailData* t, AccountDetailData src)
    {
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        WriteText32(((Text32*)((long)t + 1)), src.StrUserName);
        WriteText16(((Text16*)((long)t + 33)), src.StrPassword);
        *((sbyte*)t + 49) = ((sbyte)(src.AuthorityType));
        *((sbyte*)t + 50) = ((sbyte)(((src.BReport == false) ? 0 : 1)));
        *((sbyte*)t + 51) = ((sbyte)(((src.BUser == false) ? 0 : 1)));
        *((sbyte*)t + 52) = ((sbyte)(((src.BLogging == false) ? 0 : 1)));
        *((sbyte*)t + 53) = ((sbyte)(((src.BEvent == false) ? 0 : 1)));
        return t;
    }

    /// <summary>
    /// Sixteen 54-byte entries fill offsets 0..863, so the block-level authentication flag lands at
    /// 864 and the block is 865 bytes.
    /// </summary>
    internal static unsafe tagAccountData* ConvertAccountData(tagAccountData* t, AccountData src)
    {
        int i = 0;
        tagAccountData* p = t;
        do
        {
            // Each slot goes through ConvertAccountDetailData, so null slots get presence byte 0.
            ConvertAccountDetailData(((tagAccountDetailData*)p), src.AccountDetailDataArray[i]);
            i++;
            p = ((tagAccountData*)((long)p + 54));
        }
        while ((i < 16));
        *((sbyte*)t + 864) = ((sbyte)(((src.BAuthentication == false) ? 0 : 1)));
        return t;
    }

    /// <summary>
    /// An 8-byte layout: three flag/type bytes, a stop-type byte at 2 and the ITime int at 4.
    /// ConvertSystemSettingData writes this same layout inline at offset 16598.
    /// </summary>
    internal static unsafe tagAutoStartData* ConvertAutoStartData(tagAutoStartData* t, AutoStartData src)
    {
        *((sbyte*)t) = ((sbyte)(((src.BAutoStart == false) ? 0 : 1)));
        *((sbyte*)t + 1) = ((sbyte)(((src.BLoggingStop == false) ? 0 : 1)));
        *((sbyte*)t + 2) = ((sbyte)(src.StopType));
        *((sbyte*)t + 3) = ((sbyte)(((src.BTimerStop == false) ? 0 : 1)));
        *((int*)((long)t + 4)) = src.ITime;
        return t;
    }

    /// <summary>
    /// Two bytes: the scan type and the group maximum, which comes from DataManager rather than
    /// from src.
    /// </summary>
    internal static unsafe tagScanData* ConvertScanData(tagScanData* t, ScanData src)
    {
        *((sbyte*)t) = ((sbyte)(src.ScanType));
        *((sbyte*)t + 1) = ((sbyte)(DataManager.GetSyncroTransferGroupMaxCount()));
        return t;
    }

    /// <summary>
    /// Builds the whole system record from nested blocks at fixed offsets. The offsets chain as
    /// follows: 4235 + 64×59 = 8011 for FTP, 8011 + 16×178 = 10859 for mail, 10859 + 4874 = 15733
    /// for accounts, 15733 + 865 = 16598 for auto-start, and 16598 + 8 = 16606 for scan.
    /// </summary>
    internal static unsafe tagSystemSettingData* ConvertSystemSettingData(tagSystemSettingData* t, SystemSettingData src)
    {
        *((int*)t) = DataManager.GetInstance().ProjectFileHeaderData.ICodePage;
        // The code page int fills bytes 0..3. Nothing in this method writes bytes 4..4099, so
        // their content depends on the buffer passed in.
        WriteNetworkData(((tagNetworkData*)((long)t + 4100)), src.NetworkData);
        WriteTimeData(((tagTimeData*)((long)t + 4197)), src.TimeData);
        {
            int i = 0;
            tagSystemSettingData* p = ((tagSystemSettingData*)((long)t + 4235));
            do
            {
                // Writes 64 access-CPU entries of 59 bytes each; the source array needs at least
                // 64 elements.
                WriteAccessCpuData(((tagAccessCpuData*)p), src.AccessCpuDataArray[i]);
                i++;
                p = ((tagSystemSettingData*)((long)p + 59));
            }
            while ((i < 64));
        }
        {
            int i = 0;
            tagSystemSettingData* p = ((tagSystemSettingData*)((long)t + 8011));
            do
            {
                // Sixteen FTP records follow, using the 178-byte size produced by ConvertFtpData.
                ConvertFtpData(((tagFtpData*)p), src.FtpDataArray[i]);
                i++;
                p = ((tagSystemSettingData*)((long)p + 178));
            }
            while ((i < 16));
        }
        ConvertMailData(((tagMailData*)((long)t + 10859)), src.MailData);
        ConvertAccountData(((tagAccountData*)((long)t + 15733)), src.AccountData);
        // The auto-start and scan fields are written inline here with the same layout as
        // ConvertAutoStartData and ConvertScanData. A change to one copy has to be repeated in the
        // other.
        AutoStartData autoStart = src.AutoStartData;
        *((sbyte*)t + 16598) = ((sbyte)(((autoStart.BAutoStart == false) ? 0 : 1)));
        *((sbyte*)t + 16598 + 1) = ((sbyte)(((autoStart.BLoggingStop == false) ? 0 : 1)));
        *((sbyte*)t + 16598 + 2) = ((sbyte)(autoStart.StopType));
        *((sbyte*)t + 16598 + 3) = ((sbyte)(((autoStart.BTimerStop == false) ? 0 : 1)));
        *((int*)((long)t + 16598 + 4)) = autoStart.ITime;
        ScanData scan = src.ScanData;
        *((sbyte*)t + 16606) = ((sbyte)(scan.ScanType));
        *((sbyte*)t + 16606 + 1) = ((sbyte)(DataManager.GetSyncroTransferGroupMaxCount()));
        return t;
    }

    /// <summary>
    /// Stores two operator/operand pairs (bytes 0, 1..8, 9, 10..17). Each integer operand is scaled
    /// down by 10^8, so LValue1 = 150000000 is written as the double 1.5.
    /// </summary>
    internal static unsafe _SCALETRANSFORMSTRUCT* ConvertScaleTransform(_SCALETRANSFORMSTRUCT* t, ScaleTransform src)
    {
        *((sbyte*)t) = ((sbyte)(src.Operator1));
        *((double*)((long)t + 1)) = ((src.LValue1) / (100000000.0));
        *((sbyte*)t + 9) = ((sbyte)(src.Operator2));
        *((double*)((long)t + 10)) = ((src.LValue2) / (100000000.0));
        return t;
    }

    /// <summary>
    /// The output type byte is followed by two 16-byte texts. Only the Specify type uses the user's
    /// on/off strings; every other type writes the literals "1" and "0".
    /// </summary>
    internal static unsafe _OUTPUTBITTYPEDATASTRUCT* ConvertOutputBitTypeData(_OUTPUTBITTYPEDATASTRUCT* t, OutputTypeData src)
    {
        *((sbyte*)t) = ((sbyte)(src.BitOutputType));
        if ((src.BitOutputType == BitOutputType.Specify))
        {
            WriteText16(((Text16*)((long)t + 1)), src.StrOn);
            WriteText16(((Text16*)((long)t + 17)), src.StrOff);
        }
        else
        {
            WriteText16(((Text16*)((long)t + 1)), "1");
            WriteText16(((Text16*)((long)t + 17)), "0");
        }
        return t;
    }

    /// <summary>
    /// Six bytes: the CSV format byte, the IDigit int at 1 and the binary format byte at 5.
    /// </summary>
    internal static unsafe _OUTPUTWORDTYPEDATASTRUCT* ConvertOutputWordTypeData(_OUTPUTWORDTYPEDATASTRUCT* t, OutputTypeData src)
    {
        *((sbyte*)t) = ((sbyte)(src.NumberCsvOutputType));
        *((int*)((long)t + 1)) = src.IDigit;
        *((sbyte*)t + 5) = ((sbyte)(src.NumberBinaryOutputType));
        return t;
    }

    /// <summary>
    /// Device record layout: presence byte, name (1..32), start device (33..48), CPU index byte 49,
    /// data type byte 50 and a size short at 51, followed by type-specific output data from 53.
    /// </summary>
    internal static unsafe _DEVICEDATASTRUCT* ConvertDeviceData(_DEVICEDATASTRUCT* t, DeviceData src)
    {
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        WriteText32(((Text32*)((long)t + 1)), src.StrDataName);
        WriteText16(((Text16*)((long)t + 33)), src.StrDeviceStart);
        *((sbyte*)t + 49) = ((sbyte)(src.IAccessCpuIndex));
        *((sbyte*)t + 50) = ((sbyte)(src.DataType));
        // Only String devices get ISize; every other type stores 0 in the size field.
        if (((src.DataType != DataType.String) && (src.DataType != DataType.String)))
        {
            *((short*)((long)t + 51)) = 0;
        }
        else
        {
            *((short*)((long)t + 51)) = ((short)(src.ISize));
        }
        if ((src.DataType == DataType.Bit))
        {
            // For Bit devices the 33-byte bit output record occupies offset 53 onward, in place of
            // the scale and word data.
            ConvertOutputBitTypeData(((_OUTPUTBITTYPEDATASTRUCT*)((long)t + 53)), src.OutputTypeData);
        }
        else
        {
            // For non-bit devices the 18-byte scale transform fills 53..70. The 6-byte word output
            // record follows at 71, written inline with the ConvertOutputWordTypeData layout.
            ConvertScaleTransform(((_SCALETRANSFORMSTRUCT*)((long)t + 53)), src.ScaleTransform);
            OutputTypeData outputType = src.OutputTypeData;
            *((sbyte*)t + 71) = ((sbyte)(outputType.NumberCsvOutputType));
            *((int*)((long)t + 71 + 1)) = outputType.IDigit;
            *((sbyte*)t + 71 + 5) = ((sbyte)(outputType.NumberBinaryOutputType));
        }
        return t;
    }

    /// <summary>
    /// Two 0/1 flags, for CSV and binary output.
    /// </summary>
    internal static unsafe _FILETYPEDATASTRUCT* ConvertFileTypeData(_FILETYPEDATASTRUCT* t, FileTypeData src)
    {
        *((sbyte*)t) = ((sbyte)(((src.BCsv == false) ? 0 : 1)));
        *((sbyte*)t + 1) = ((sbyte)(((src.BBinary == false) ? 0 : 1)));
        return t;
    }

    /// <summary>
    /// The logging type byte is followed by the file-type flags, which are written inline in the
    /// ConvertFileTypeData layout at offsets 1 and 2.
    /// </summary>
    internal static unsafe _LOGGINGTYPEDATASTRUCT* ConvertLoggingTypeData(_LOGGINGTYPEDATASTRUCT* t, LoggingTypeData src)
    {
        *((sbyte*)t) = ((sbyte)(src.LoggingType));
        FileTypeData fileType = src.FileTypeData;
        *((sbyte*)t + 1) = ((sbyte)(((fileType.BCsv == false) ? 0 : 1)));
        *((sbyte*)t + 1 + 1) = ((sbyte)(((fileType.BBinary == false) ? 0 : 1)));
        return t;
    }

    /// <summary>
    /// Twelve bytes: three type bytes, the millisecond int at 3, the second int at 7 and the
    /// continuous flag at 11.
    /// </summary>
    internal static unsafe _LOGGINGINTERVALDATASTRUCT* ConvertLoggingIntervalData(_LOGGINGINTERVALDATASTRUCT* t, LoggingIntervalData src)
    {
        *((sbyte*)t) = ((sbyte)(src.LoggingIntervalType));
        *((sbyte*)t + 1) = ((sbyte)(src.CheckIntervalType));
        *((sbyte*)t + 2) = ((sbyte)(src.LoggingUnitType));
        *((int*)((long)t + 3)) = src.IMilliSecond;
        *((int*)((long)t + 7)) = src.ISecond;
        *((sbyte*)t + 11) = ((sbyte)(((src.BContinuous == false) ? 0 : 1)));
        return t;
    }

    /// <summary>
    /// Copies 256 device indexes as consecutive ints (1024 bytes). The source array must hold at
    /// least 256 values.
    /// </summary>
    internal static unsafe _LOGGINGDEVICEDATASTRUCT* ConvertLoggingDeviceData(_LOGGINGDEVICEDATASTRUCT* t, LoggingDeviceData src)
    {
        int i = 0;
        do
        {
            *((int*)((long)t + i * 4)) = src.IDeviceDataIndexArray[i];
            i++;
        }
        while ((i < 256));
        return t;
    }

    /// <summary>
    /// Produces the 21-byte condition record. It holds a presence byte, a device index short at 1,
    /// a category byte at 3 and a comparison byte at 4, then a value area at 5..20 that holds a
    /// 16-byte text, one double, or two doubles at 5 and 13.
    /// </summary>
    internal static unsafe _CONDITIONDATASTRUCT* ConvertConditionData(_CONDITIONDATASTRUCT* t, ConditionData src)
    {
        CSettingBinary loggingSetting = default(CSettingBinary);
        CSettingBinary reportSetting = default(CSettingBinary);
        CSettingBinary eventSetting = default(CSettingBinary);
        // A null condition writes only presence byte 0.
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        // If the needed device index is -1, the method returns with presence set to 1 but leaves
        // the rest of the record as the buffer held it.
        if ((src.CompareType == CompareType.Compare))
        {
            if ((src.IDeviceDataIndex == -1))
            {
                return t;
            }
        }
        else
        {
            if (((src.CompareType == CompareType.ValueChanged) && (src.IDeviceDataValueChangedIndex == -1)))
            {
                return t;
            }
        }
        *((short*)((long)t + 1)) = ((short)(src.IDeviceDataIndex));
        // The category byte is 0 when comparing with a constant, 1 when comparing with another
        // device, and 2 for every non-Compare type.
        if ((src.CompareType == CompareType.Compare))
        {
            if ((src.CompareTargetType == CompareTargetType.Constant))
            {
                *((sbyte*)t + 3) = 0;
            }
            else
            {
                *((sbyte*)t + 3) = 1;
            }
        }
        else
        {
            *((sbyte*)t + 3) = 2;
        }
        *((sbyte*)t + 4) = ((sbyte)(src.CompareConditionType));
        if ((src.CompareType == CompareType.Compare))
        {
            // When the comparison target is a device, only its index short is stored at 5 and the
            // value area is not used.
            if ((src.CompareTargetType == CompareTargetType.DeviceData))
            {
                *((short*)((long)t + 5)) = ((short)(src.IDeviceDataTargetIndex));
            }
            else
            {
                // To decide how to encode a constant, the code looks up the compared device in the
                // setting data matching the static CSettingBinary._settingType; the trace lines
                // bracket that lookup. If the setting type matches none of the three cases, dd
                // stays null.
                DeviceData dd = null;
                Trace.WriteLine(string.Format("Device Get Start.. [SettingType:{0}]", 
                    CSettingBinary._settingType));
                switch (CSettingBinary._settingType)
                {
                    case SettingType.Logging:
                        using (loggingSetting = new CSettingBinary())
                        {
                            dd = CSettingBinary.loggingSettingData.DeviceDataArray[src.IDeviceDataIndex];
                        }
                        break;
                    case SettingType.Event:
                        using (eventSetting = new CSettingBinary())
                        {
                            dd = CSettingBinary.eventSettingData.DeviceDataArray[src.IDeviceDataIndex];
                        }
                        break;
                    case SettingType.Report:
                        using (reportSetting = new CSettingBinary())
                        {
                            dd = CSettingBinary.reportSettingData.DeviceDataArray[src.IDeviceDataIndex];
                        }
                        break;
                }
                Trace.WriteLine(string.Format("Device Get End.. [SettingType:{0}]",
                    CSettingBinary._settingType));
                // String devices store the raw text, Bit devices store 1.0 for On and 0.0
                // otherwise, and numeric devices are encoded according to the comparison operator.
                if ((dd.DataType == DataType.String))
                {
                    WriteText16(((Text16*)((long)t + 5)), src.StrValue);
                }
                else if ((dd.DataType == DataType.Bit))
                {
                    if ((src.BitValueType == BitValueType.On))
                    {
                        *((double*)((long)t + 5)) = 1;
                    }
                    else
                    {
                        *((double*)((long)t + 5)) = 0;
                    }
                }
                else if (((src.CompareConditionType != CompareConditionType.LessThan) && 
                    (src.CompareConditionType != CompareConditionType.GreaterThan)))
                {
                    // Equal stores the result of GetLowerValue, NotEqual stores the result of
                    // GetUpperValue, and the inclusive operators parse the text directly.
                    if (((src.CompareConditionType != CompareConditionType.LessThanOrEqual) && 
                        (src.CompareConditionType != CompareConditionType.GreaterThanOrEqual)))
                    {
                        if ((src.CompareConditionType == CompareConditionType.Equal))
                        {
                            *((double*)((long)t + 5)) = CSettingBinary.GetLowerValue(src.StrValue);
                        }
                        else if ((src.CompareConditionType == CompareConditionType.NotEqual))
                        {
                            *((double*)((long)t + 5)) = CSettingBinary.GetUpperValue(src.StrValue);
                        }
                    }
                    else
                    {
                        double val;

                        val = 0;
                        // A parse failure writes 0.0 and records an AssertInfo with DataManager
                        // instead of throwing. For example, "abc" is stored as 0 and a problem is
                        // logged.
                        if ((double.TryParse(src.StrValue, out val) == true))
                        {
                            *((double*)((long)t + 5)) = val;
                        }
                        else
                        {
                            *((double*)((long)t + 5)) = 0;
                            AssertInfo ai;

                            ai = new AssertInfo("CONDITIONDATASTRUCT", "target output", 
                                "", "try parse error");
                            DataManager.GetInstance().AddAssertInfo(ai);
                        }
                    }
                }
                else
                {
                    *((double*)((long)t + 5)) = CSettingBinary.GetUpperValue(src.StrValue);
                    *((double*)((long)t + 13)) = CSettingBinary.GetLowerValue(src.StrValue);
                }
            }
        }
        else if ((src.CompareType == CompareType.ValueChanged))
        {
            *((short*)((long)t + 1)) = ((short)(src.IDeviceDataValueChangedIndex));
        }
        return t;
    }

    /// <summary>
    /// Layout: presence byte, converted trigger type byte, condition record at 2..22, then int
    /// slots for cycle/interval (23), the time fields (27..43), the logging index (47) and the
    /// event indexes (51, 55). Each type writes only its own slots.
    /// </summary>
    internal static unsafe _TRIGGERCONDITIONCOMPAREDATASTRUCT* ConvertTriggerConditionCompareData(_TRIGGERCONDITIONCOMPAREDATASTRUCT* t, TriggerConditionCompareData src)
    {
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        *((sbyte*)t + 1) = (CSettingBinary.TriggerConditionTypeConvert(src.TriggerConditionType));
        if ((src.TriggerConditionType == TriggerConditionType.Device))
        {
            // The 21-byte condition record starts at 2, which makes 23 the first byte after it.
            ConvertConditionData(((_CONDITIONDATASTRUCT*)((long)t + 2)), src.ConditionData);
        }
        else if ((src.TriggerConditionType == TriggerConditionType.Cycle))
        {
            *((int*)((long)t + 23)) = src.IConstantInterval;
        }
        else if ((src.TriggerConditionType == TriggerConditionType.Time))
        {
            *((int*)((long)t + 27)) = ((int)(src.MonthType));
            *((int*)((long)t + 31)) = ((int)(src.DayType));
            *((int*)((long)t + 35)) = ((int)(src.HourType));
            *((int*)((long)t + 39)) = ((int)(src.MinuteType));
            *((int*)((long)t + 43)) = ((int)(src.SecondType));
        }
        else if ((src.TriggerConditionType == TriggerConditionType.Event))
        {
            *((int*)((long)t + 51)) = src.IEventSettingDataIndex;
            *((int*)((long)t + 55)) = src.IEventConditionDataIndex;
        }
        else if ((src.TriggerConditionType == TriggerConditionType.Logging))
        {
            *((int*)((long)t + 47)) = src.ILoggingSettingDataIndex;
        }
        else if ((src.TriggerConditionType == TriggerConditionType.Trigger))
        {
            *((int*)((long)t + 47)) = src.ILoggingSettingDataIndex;
        }
        else if ((src.TriggerConditionType == TriggerConditionType.Interval))
        {
            // Converts the interval to seconds, so IIntervalTime = 2 with Hour is stored as 7200.
            // An unmatched unit leaves 0.
            int value;

            value = 0;
            switch ((int)(src.IntervalTimeUnitType))
            {
                case ((int)(TimeUnitType.Hour)):
                    {
                        value = ((src.IIntervalTime) * (3600));
                    }
                    break;
                case ((int)(TimeUnitType.Minute)):
                    {
                        value = ((src.IIntervalTime) * (60));
                    }
                    break;
                case ((int)(TimeUnitType.Second)):
                    {
                        value = ((src.IIntervalTime));
                    }
                    break;
            }
            *((int*)((long)t + 23)) = value;
            *((int*)((long)t + 35)) = 0;
            *((int*)((long)t + 39)) = 0;
            *((int*)((long)t + 43)) = 0;
        }

        return t;
    }

    /// <summary>
    /// A presence byte is followed by the 21-byte condition at 1..21, so the timeout int lands at
    /// 22.
    /// </summary>
    internal static unsafe _CONDITIONORDERDATASTRUCT* ConvertConditionOrderData(_CONDITIONORDERDATASTRUCT* t, ConditionOrderData src)
    {
        if (((object)src) == null)
        {
            *((sbyte*)t) = 0;
            return t;
        }
        *((sbyte*)t) = 1;
        ConvertConditionData(((_CONDITIONDATASTRUCT*)((long)t + 1)), src.ConditionData);
        *((int*)((long)t + 22)) = src.ITimeout;
        return t;
    }
}
}
