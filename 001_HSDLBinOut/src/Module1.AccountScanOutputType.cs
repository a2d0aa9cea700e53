/*
 * Converts between managed setting objects and the fixed-layout native structs of a binary project
 * file, with one Set/Get pair per structure. Most Set methods first write the values of a freshly
 * constructed default object and then overwrite only the fields that the source's flags or types
 * make relevant, so inactive fields hold defaults; the matching Get methods read every field back
 * unconditionally. Nested structs are reached by pointer casts at fixed byte offsets, and
 * SetSystemSettingData and SetDeviceData are built from the smaller setters. SetOutputTypeData
 * reads the static setting type and file-type data in CSettingBinary, so those must be set before
 * it runs. Entries whose existence byte is zero map to null.
 */
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    using AuthorityType = Data.Common.AuthorityType;
    using BitOutputType = Data.Common.BitOutputType;
    using DataType = Data.Common.DataType;
    using NumberBinaryOutputType = Data.Common.NumberBinaryOutputType;
    using NumberCsvOutputType = Data.Common.NumberCsvOutputType;
    using OperatorType = Data.Common.OperatorType;
    using ScanType = Data.Common.ScanType;
    using SettingType = Data.Common.SettingType;
    using StopType = Data.Common.StopType;

    using AccountData = Data.Detail.AccountData;
    using AccountDetailData = Data.Detail.AccountDetailData;
    using AutoStartData = Data.Detail.AutoStartData;
    using DataManager = Data.Common.DataManager;
    using DeviceData = Data.Detail.DeviceData;
    using FileTypeData = Data.Detail.FileTypeData;
    using OutputTypeData = Data.Detail.OutputTypeData;
    using ScaleTransform = Data.Detail.ScaleTransform;
    using ScanData = Data.Detail.ScanData;
    using SystemSettingData = Data.Detail.SystemSettingData;

    using tagAccountData = StructureDefine.ProjectFileVer1.tagAccountData;
    using tagAccountDetailData = StructureDefine.ProjectFileVer1.tagAccountDetailData;
    using tagAutoStartData = StructureDefine.ProjectFileVer1.tagAutoStartData;
    using tagDeviceData = StructureDefine.ProjectFileVer1.tagDeviceData;
    using tagFtpData = StructureDefine.ProjectFileVer1.tagFtpData;
    using tagMailData = StructureDefine.ProjectFileVer1.tagMailData;
    using tagNetworkData = StructureDefine.ProjectFileVer1.tagNetworkData;
    using tagScanData = StructureDefine.ProjectFileVer1.tagScanData;
    using tagSystemSettingData = StructureDefine.ProjectFileVer1.tagSystemSettingData;
    using tagTimeData = StructureDefine.ProjectFileVer1.tagTimeData;

    using _SCALETRANSFORMSTRUCT = StructureDefine.ProjectFileVer1._SCALETRANSFORMSTRUCT;
    using _OUTPUTTYPEDATASTRUCT = StructureDefine.ProjectFileVer1._OUTPUTTYPEDATASTRUCT;
    using _DEVICEDATASTRUCT = StructureDefine.ProjectFileVer1._DEVICEDATASTRUCT;

    unsafe partial class Module1
    {
        /// <summary>
        /// Fills the 16 detail slots with the contents of a new AccountData, then copies the source
        /// slots only when authentication is on; with it off, the slots keep those default
        /// contents. Slot i is addressed by treating t itself as an array of tagAccountDetailData,
        /// so the cast relies on the slots starting at the struct's first byte.
        /// </summary>
        internal static tagAccountData* SetAccountData(tagAccountData* t, AccountData src)
        {
            AccountData dst = new AccountData();

            for (int i = 0; i < 16; i++)
            {
                SetAccountDetailData(((tagAccountDetailData*)(t)) + i, dst.AccountDetailDataArray[i]);
            }
            t->BAuthentication = (sbyte)(dst.BAuthentication ? 1 : 0);
            t->BAuthentication = (sbyte)(src.BAuthentication ? 1 : 0);

            // Only the flag from src survives the two writes above; the slot contents depend on it
            // here.
            if (src.BAuthentication)
            {
                for (int i = 0; i < 16; i++)
                {
                    SetAccountDetailData(((tagAccountDetailData*)(t)) + i, src.AccountDetailDataArray[i]);
                }
            }

            return t;
        }

        /// <summary>
        /// Reads all 16 slots whatever BAuthentication says, so a slot written as absent comes back
        /// as a null array element.
        /// </summary>
        internal static AccountData GetAccountData(tagAccountData* t)
        {
            AccountData dst = new AccountData();

            for (int i = 0; i < 16; i++)
            {
                dst.AccountDetailDataArray[i] = GetAccountDetailData(((tagAccountDetailData*)(t)) + i);
            }
            dst.BAuthentication = t->BAuthentication != 0;

            return dst;
        }

        /// <summary>
        /// A null source only clears the BExist byte and returns, leaving the slot's other bytes as
        /// they were. Otherwise it writes defaults and then overwrites them from src.
        /// </summary>
        internal static tagAccountDetailData* SetAccountDetailData(tagAccountDetailData* t, AccountDetailData src)
        {
            if (src == null)
            {
                t->BExist = (sbyte)(0);
                return t;
            }
            t->BExist = (sbyte)(1);
            AccountDetailData dst = new AccountDetailData();

            // The user name starts at offset 1, right after the one-byte BExist field; the
            // password at 33 leaves 32 bytes for the name.
            SetString32(((String32Struct*)((byte*)t + 1)), dst.StrUserName);
            SetString16(((String16Struct*)((byte*)t + 33)), dst.StrPassword);
            t->AuthorityType = (sbyte)dst.AuthorityType;
            t->BReport = (sbyte)(dst.BReport ? 1 : 0);
            t->BUser = (sbyte)(dst.BUser ? 1 : 0);
            t->BLogging = (sbyte)(dst.BLogging ? 1 : 0);
            t->BEvent = (sbyte)(dst.BEvent ? 1 : 0);

            SetString32(((String32Struct*)((byte*)t + 1)), src.StrUserName);
            SetString16(((String16Struct*)((byte*)t + 33)), src.StrPassword);
            t->AuthorityType = (sbyte)src.AuthorityType;
            // Permission flags are copied only for ReadWrite accounts; any other authority type
            // keeps the default flags written above.
            if (src.AuthorityType == AuthorityType.ReadWrite)
            {
                t->BReport = (sbyte)(src.BReport ? 1 : 0);
                t->BUser = (sbyte)(src.BUser ? 1 : 0);
                t->BLogging = (sbyte)(src.BLogging ? 1 : 0);
                t->BEvent = (sbyte)(src.BEvent ? 1 : 0);
            }

            return t;
        }

        /// <summary>
        /// Returns null when BExist is zero, so a null slot passed to SetAccountDetailData reads
        /// back as null.
        /// </summary>
        internal static AccountDetailData GetAccountDetailData(tagAccountDetailData* t)
        {
            if (t->BExist == 0)
                return null;

            AccountDetailData dst = new AccountDetailData();

            dst.StrUserName = GetString32(((String32Struct*)((byte*)t + 1)));
            dst.StrPassword = GetString16(((String16Struct*)((byte*)t + 33)));
            dst.AuthorityType = (AuthorityType)t->AuthorityType;
            // Any nonzero byte becomes true, so a stored 1 or any other nonzero value reads as
            // true.
            dst.BReport = (t->BReport != 0 ? (byte)1 : (byte)0) != 0;
            dst.BUser = (t->BUser != 0 ? (byte)1 : (byte)0) != 0;
            dst.BLogging = (t->BLogging != 0 ? (byte)1 : (byte)0) != 0;
            dst.BEvent = (t->BEvent != 0 ? (byte)1 : (byte)0) != 0;

            return dst;
        }

        /// <summary>
        /// Writes a default AutoStartData first, then the source; StopType and ITime are taken from
        /// src only when their enabling flag is set.
        /// </summary>
        internal static tagAutoStartData* SetAutoStartData(tagAutoStartData* t, AutoStartData src)
        {
            AutoStartData dst = new AutoStartData();

            t->BAutoStart = (sbyte)(dst.BAutoStart ? 1 : 0);
            t->BLoggingStop = (sbyte)(dst.BLoggingStop ? 1 : 0);
            t->StopType = (sbyte)dst.StopType;
            t->BTimerStop = (sbyte)(dst.BTimerStop ? 1 : 0);
            t->ITime = dst.ITime;

            t->BAutoStart = (sbyte)(src.BAutoStart ? 1 : 0);
            t->BLoggingStop = (sbyte)(src.BLoggingStop ? 1 : 0);
            // Example: with BLoggingStop false, a StopType set in src is not stored and the file
            // keeps the default StopType.
            if (src.BLoggingStop)
            {
                t->StopType = (sbyte)src.StopType;
            }
            t->BTimerStop = (sbyte)(src.BTimerStop ? 1 : 0);
            if (src.BTimerStop)
            {
                t->ITime = src.ITime;
            }

            return t;
        }

        /// <summary>
        /// Reads every field unconditionally, so a disabled stop type or time reads back as the
        /// default that SetAutoStartData left there.
        /// </summary>
        internal static AutoStartData GetAutoStartData(tagAutoStartData* t)
        {
            AutoStartData dst = new AutoStartData();

            dst.BAutoStart = t->BAutoStart != 0;
            dst.BLoggingStop = t->BLoggingStop != 0;
            dst.StopType = (StopType)t->StopType;
            dst.BTimerStop = t->BTimerStop != 0;
            dst.ITime = t->ITime;

            return dst;
        }

        /// <summary>
        /// Writes only ScanType, with no default pass, since it is the only field handled.
        /// </summary>
        internal static tagScanData* SetScanData(tagScanData* t, ScanData src)
        {
            t->ScanType = (sbyte)src.ScanType;

            return t;
        }

        internal static ScanData GetScanData(tagScanData* t)
        {
            ScanData dst = new ScanData();

            dst.ScanType = (ScanType)t->ScanType;

            return dst;
        }

        /// <summary>
        /// Byte layout: network at 4, time at 101, 64 CPU entries of 315 bytes from 151, 16 FTP
        /// entries of 178 bytes, mail at 23159, account at 28035, auto start at 28900. The CPU
        /// block ends at 151 + 64 * 315 = 20311, where the FTP block starts; that block ends at
        /// 20311 + 16 * 178 = 23159, where mail starts.
        /// </summary>
        internal static tagSystemSettingData* SetSystemSettingData(tagSystemSettingData* t, SystemSettingData src)
        {
            // The code page comes from the project header held by the DataManager singleton, not
            // from src, so it follows the currently loaded project.
            t->ICodePage = DataManager.GetInstance().ProjectFileHeaderData.ICodePage;
            ToNativeNetwork(((tagNetworkData*)((byte*)t + 4)), src.NetworkData);
            ToNativeTime(((tagTimeData*)((byte*)t + 101)), src.TimeData);
            for (int i = 0; i < 64; i++)
            {
                // Example: CPU entry 2 is written at 151 + 2 * 315 = 781.
                WriteAccessCpuData(((StructureDefine.ProjectFileVer1.tagAccessCpuData*)((byte*)t + 151 + i * 315)), src.AccessCpuDataArray[i]);
            }
            for (int i = 0; i < 16; i++)
            {
                WriteFtpData(((tagFtpData*)((byte*)t + 20311 + i * 178)), src.FtpDataArray[i]);
            }
            WriteMailData(((tagMailData*)((byte*)t + 23159)), src.MailData);
            SetAccountData(((tagAccountData*)((byte*)t + 28035)), src.AccountData);
            SetAutoStartData(((tagAutoStartData*)((byte*)t + 28900)), src.AutoStartData);

            // ScanType is written straight into the system struct's own field rather than through
            // SetScanData; src.ScanData is dereferenced, so it must not be null.
            ScanData dstScanData = src.ScanData;
            t->ScanType = (sbyte)dstScanData.ScanType;

            return t;
        }

        /// <summary>
        /// Uses the same offsets as SetSystemSettingData; the stored code page is not copied into
        /// the result.
        /// </summary>
        internal static SystemSettingData GetSystemSettingData(tagSystemSettingData* t)
        {
            SystemSettingData dst = new SystemSettingData();

            dst.NetworkData = FromNativeNetwork(((tagNetworkData*)((byte*)t + 4)));
            dst.TimeData = ReadTimeData(((tagTimeData*)((byte*)t + 101)));
            for (int i = 0; i < 64; i++)
            {
                dst.AccessCpuDataArray[i] = ReadAccessCpuData(((StructureDefine.ProjectFileVer1.tagAccessCpuData*)((byte*)t + 151 + i * 315)));
            }
            for (int i = 0; i < 16; i++)
            {
                dst.FtpDataArray[i] = ReadFtpData(((tagFtpData*)((byte*)t + 20311 + i * 178)));
            }
            dst.MailData = ReadMailData(((tagMailData*)((byte*)t + 23159)));
            dst.AccountData = GetAccountData(((tagAccountData*)((byte*)t + 28035)));
            dst.AutoStartData = GetAutoStartData(((tagAutoStartData*)((byte*)t + 28900)));
            // Rebuilds a ScanData from the single stored byte, since only ScanType is persisted.
            ScanData scanData = new ScanData();
            scanData.ScanType = (ScanType)t->ScanType;
            dst.ScanData = scanData;

            return dst;
        }

        /// <summary>
        /// Writes the default transform and then the source operators; each value is taken from src
        /// only when its operator is not None.
        /// </summary>
        internal static _SCALETRANSFORMSTRUCT* SetScaleTransform(_SCALETRANSFORMSTRUCT* t, ScaleTransform src)
        {
            ScaleTransform dst = new ScaleTransform();

            t->Operator1 = (sbyte)dst.Operator1;
            t->LValue1 = dst.LValue1;
            t->Operator2 = (sbyte)dst.Operator2;
            t->LValue2 = dst.LValue2;

            t->Operator1 = (sbyte)src.Operator1;
            // With Operator1 None, LValue1 stays at the default value written above.
            if (src.Operator1 != OperatorType.None)
            {
                t->LValue1 = src.LValue1;
            }
            t->Operator2 = (sbyte)src.Operator2;
            if (src.Operator2 != OperatorType.None)
            {
                t->LValue2 = src.LValue2;
            }

            return t;
        }

        /// <summary>
        /// Reads both operator/value pairs unconditionally.
        /// </summary>
        internal static ScaleTransform GetScaleTransform(_SCALETRANSFORMSTRUCT* t)
        {
            ScaleTransform dst = new ScaleTransform();

            dst.Operator1 = (OperatorType)t->Operator1;
            dst.LValue1 = t->LValue1;
            dst.Operator2 = (OperatorType)t->Operator2;
            dst.LValue2 = t->LValue2;

            return dst;
        }

        /// <summary>
        /// Writes a default OutputTypeData, then copies from src only the fields that the current
        /// setting's file type enables. The static setting type must already be set.
        /// </summary>
        internal static _OUTPUTTYPEDATASTRUCT* SetOutputTypeData(_OUTPUTTYPEDATASTRUCT* t, OutputTypeData src)
        {
            OutputTypeData dst = new OutputTypeData();

            t->BitOutputType = (sbyte)dst.BitOutputType;
            SetString16(((String16Struct*)((byte*)(t) + 1)), dst.StrOn);
            SetString16(((String16Struct*)((byte*)(t) + 17)), dst.StrOff);
            t->NumberCsvOutputType = (sbyte)dst.NumberCsvOutputType;
            t->IDigit = dst.IDigit;
            t->NumberBinaryOutputType = (sbyte)dst.NumberBinaryOutputType;

            FileTypeData fileTypeData = null;
            // Picks the file-type flags that decide which output fields apply to the current
            // setting.
            switch (StructureDefine.CSettingBinary._settingType)
            {
            case SettingType.Logging:
                //ロギングの出力形式

                fileTypeData = StructureDefine.CSettingBinary.loggingSettingData.LoggingTypeData.FileTypeData;
                break;
            case SettingType.Event:
            case SettingType.ExEvent:
                //イベントの出力形式

                fileTypeData = StructureDefine.CSettingBinary.eventSettingData.FileTypeData;
                break;
            case SettingType.Report:
                //CSVは出力可能でバイナリは出力不可

                fileTypeData = new FileTypeData();
                fileTypeData.BBinary = false;
                fileTypeData.BCsv = true;
                break;
            default:
                break;
            }
            // For any setting type not listed above, fileTypeData stays null and only the defaults
            // are written.
            if (fileTypeData != null)
            {
                if (fileTypeData.BCsv)
                {
                    t->BitOutputType = (sbyte)src.BitOutputType;
                    // The On/Off strings are copied only for the Specify bit format; otherwise
                    // they keep their defaults.
                    if (src.BitOutputType == BitOutputType.Specify)
                    {
                        SetString16(((String16Struct*)((byte*)(t) + 1)), src.StrOn);
                        SetString16(((String16Struct*)((byte*)(t) + 17)), src.StrOff);
                    }
                    t->NumberCsvOutputType = (sbyte)src.NumberCsvOutputType;
                    // The digit count is skipped for Hex output and keeps its default.
                    if (src.NumberCsvOutputType != NumberCsvOutputType.Hex)
                    {
                        t->IDigit = src.IDigit;
                    }
                }
                // The binary number type is copied only when binary output is enabled, which never
                // holds for Report settings.
                if (fileTypeData.BBinary)
                {
                    t->NumberBinaryOutputType = (sbyte)src.NumberBinaryOutputType;
                }
            }

            return t;
        }

        /// <summary>
        /// Reads all fields back, including ones SetOutputTypeData left at defaults.
        /// </summary>
        internal static OutputTypeData GetOutputTypeData(_OUTPUTTYPEDATASTRUCT* t)
        {
            OutputTypeData dst = new OutputTypeData();

            dst.BitOutputType = (BitOutputType)t->BitOutputType;
            dst.StrOn = GetString16(((String16Struct*)((byte*)(t) + 1)));
            dst.StrOff = GetString16(((String16Struct*)((byte*)(t) + 17)));
            dst.NumberCsvOutputType = (NumberCsvOutputType)t->NumberCsvOutputType;
            dst.IDigit = t->IDigit;
            dst.NumberBinaryOutputType = (NumberBinaryOutputType)t->NumberBinaryOutputType;

            return dst;
        }

        /// <summary>
        /// CSV-only variant that does not depend on the static setting type. A null src leaves all
        /// defaults in place, and NumberBinaryOutputType always keeps its default.
        /// </summary>
        internal static void SetCsvOutputTypeData(_OUTPUTTYPEDATASTRUCT* t, OutputTypeData src)
        {
            OutputTypeData dst = new OutputTypeData();

            t->BitOutputType = (sbyte)dst.BitOutputType;
            SetString16(((String16Struct*)((byte*)(t) + 1)), dst.StrOn);
            SetString16(((String16Struct*)((byte*)(t) + 17)), dst.StrOff);
            t->NumberCsvOutputType = (sbyte)dst.NumberCsvOutputType;
            t->IDigit = dst.IDigit;
            t->NumberBinaryOutputType = (sbyte)dst.NumberBinaryOutputType;

            if (src != null)
            {
                t->BitOutputType = (sbyte)src.BitOutputType;
                if (src.BitOutputType == BitOutputType.Specify)
                {
                    SetString16(((String16Struct*)((byte*)(t) + 1)), src.StrOn);
                    SetString16(((String16Struct*)((byte*)(t) + 17)), src.StrOff);
                }
                t->NumberCsvOutputType = (sbyte)src.NumberCsvOutputType;
                if (src.NumberCsvOutputType != NumberCsvOutputType.Hex)
                {
                    t->IDigit = src.IDigit;
                }
            }
        }

        /// <summary>
        /// A null source only clears BExist. Otherwise it writes a default DeviceData in full and
        /// then copies from src only the parts that its DataType uses.
        /// </summary>
        internal static _DEVICEDATASTRUCT* SetDeviceData(_DEVICEDATASTRUCT* t, DeviceData src)
        {
            if (src == null)
            {
                ((tagDeviceData*)t)->BExist = (sbyte)(0);
                return t;
            }
            ((tagDeviceData*)t)->BExist = (sbyte)(1);

            DeviceData dst = new DeviceData();

            ((tagDeviceData*)t)->DeviceDataType = (sbyte)dst.DeviceDataType;
            SetString32(&(((tagDeviceData*)t)->SingleStrDataName), dst.StrDataName);
            SetString16(&(((tagDeviceData*)t)->SingleStrDeviceStart), dst.StrDeviceStart);
            ((tagDeviceData*)t)->IAccessCpuIndex = (sbyte)dst.IAccessCpuIndex;
            ((tagDeviceData*)t)->DataType = (sbyte)dst.DataType;
            ((tagDeviceData*)t)->ISize = (short)dst.ISize;
            SetScaleTransform(&(((tagDeviceData*)t)->TagScaletransform), dst.ScaleTransform);
            // This default pass goes through SetOutputTypeData, so which default fields it writes
            // also depends on the current setting type.
            SetOutputTypeData(&(((tagDeviceData*)t)->TagOutputtypedata), dst.OutputTypeData);

            ((tagDeviceData*)t)->DeviceDataType = (sbyte)src.DeviceDataType;
            SetString32(&(((tagDeviceData*)t)->SingleStrDataName), src.StrDataName);
            SetString16(&(((tagDeviceData*)t)->SingleStrDeviceStart), src.StrDeviceStart);
            ((tagDeviceData*)t)->IAccessCpuIndex = (sbyte)src.IAccessCpuIndex;
            ((tagDeviceData*)t)->DataType = (sbyte)src.DataType;
            // The size is stored only for Binary and String data; other types keep the default
            // size.
            if (src.DataType == DataType.Binary || src.DataType == DataType.String)
            {
                ((tagDeviceData*)t)->ISize = (short)src.ISize;
            }
            // Scaling applies only to these numeric types; Bit, Binary, String and None keep the
            // default transform.
            if (src.DataType == DataType.Int || src.DataType == DataType.Word || src.DataType == DataType.DInt || src.DataType == DataType.DWord || src.DataType == DataType.Bcd16 || src.DataType == DataType.Bcd32 || src.DataType == DataType.Real || src.DataType == DataType.DReal)
            {
                SetScaleTransform(&(((tagDeviceData*)t)->TagScaletransform), src.ScaleTransform);
            }
            // Output formats apply to every type except None, Binary and String, for example Bit
            // or Int.
            if (src.DataType != DataType.None && src.DataType != DataType.Binary && src.DataType != DataType.String)
            {
                SetOutputTypeData(&(((tagDeviceData*)t)->TagOutputtypedata), src.OutputTypeData);
                // For Bit data, the numeric output fields are reset to defaults after the copy, so
                // only the bit format and On/Off strings come from src.
                if (src.DataType == DataType.Bit)
                {
                    OutputTypeData defaultOutputTypeData = new OutputTypeData();
                    ((tagDeviceData*)t)->TagOutputtypedata.NumberCsvOutputType = (sbyte)defaultOutputTypeData.NumberCsvOutputType;
                    ((tagDeviceData*)t)->TagOutputtypedata.IDigit = defaultOutputTypeData.IDigit;
                    ((tagDeviceData*)t)->TagOutputtypedata.NumberBinaryOutputType = (sbyte)defaultOutputTypeData.NumberBinaryOutputType;
                }
                else
                {
                    // For numeric data, the bit format and On/Off strings are reset instead.
                    // Offsets 73 and 89 are 16 bytes apart, the same spacing as the StrOn/StrOff
                    // pair at +1 and +17 in SetOutputTypeData.
                    OutputTypeData defaultOutputTypeData = new OutputTypeData();
                    ((tagDeviceData*)t)->TagOutputtypedata.BitOutputType = (sbyte)defaultOutputTypeData.BitOutputType;
                    SetString16(((String16Struct*)((byte*)t + 73)), defaultOutputTypeData.StrOn);
                    SetString16(((String16Struct*)((byte*)t + 89)), defaultOutputTypeData.StrOff);
                }
            }

            return t;
        }
    }
}
