/*
 * Converts report settings (layout, trigger, filter, save and transfer) between managed data
 * objects and packed fixed-size native structs. Each field is addressed by a hand-computed byte
 * offset with no padding, so ints sit at odd offsets such as 5 or 75. Each Write method first
 * fills every field from a freshly constructed default object, then overwrites only the fields
 * that the source's flags or type select, so unselected sections hold default values rather than
 * leftover bytes. Each Read method decodes every field regardless of those flags. Offsets in a
 * Write/Read pair must stay identical, and nested parts go to the Text, logging, condition and
 * filter helpers of Module1.
 */
using System.Runtime.CompilerServices;

using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine.ProjectFileVer1;


using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Security.AccessControl;
namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine {

unsafe internal partial class Module1
{
    /// <summary>
    /// Writes a presence byte at offset 0: 0 for null, 1 otherwise. For null nothing else is
    /// written. Layout after the flag: logging section at 1, and present-data section at 1072 (int
    /// index, sbyte direction, int count, 9 bytes). Then come the sheet name at 1081, cell range at
    /// 1145, four ints at 1401, comment at 1417 and the setting type byte at 1449.
    /// </summary>
    internal static _REPORTLAYOUTDATASTRUCT* WriteReportLayoutData(_REPORTLAYOUTDATASTRUCT* t, ReportLayoutData src)
    {
        if (src == null)
        {
            *(sbyte*)(t) = 0;
            return t;
        }
        *(sbyte*)(t) = 1;
        // Writing this default object's values first means the logging and present-data sections
        // not selected by ReportSettingType below still get defined default bytes.
        ReportLayoutData dst = new ReportLayoutData();
        WriteLoggingLayoutData((_LOGGINGLAYOUTDATASTRUCT*)((byte*)t + 1), dst.LoggingLayoutData);
        {
            byte* p = (byte*)t + 1072;
            PresentDataLayoutData d = dst.PresentDataLayoutData;
            *(int*)(p + 0) = d.IDeviceDataIndex;
            *(sbyte*)(p + 4) = (sbyte)d.OutputDirectionType;
            *(int*)(p + 5) = d.IOutputCount;
        }
        WriteText64((Text64*)((byte*)t + 1072 + 9), dst.StrSheetName);
        WriteText256((Text256*)((byte*)t + 1072 + 9 + 64), dst.StrCellRange);
        *(int*)((byte*)t + 1072 + 9 + 64 + 256) = dst.ICellRangeRowStart;
        *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 4) = dst.ICellRangeColStart;
        *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 8) = dst.ICellRangeRowCount;
        *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 12) = dst.ICellRangeColCount;
        WriteText32((Text32*)((byte*)t + 1072 + 9 + 64 + 256 + 16), dst.StrComment);
        *(sbyte*)((byte*)t + 1072 + 9 + 64 + 256 + 16 + 32) = (sbyte)dst.ReportSettingType;
        *(sbyte*)((byte*)t + 1072 + 9 + 64 + 256 + 16 + 32) = (sbyte)src.ReportSettingType;
        // The type byte has just been replaced by the source's type. Only the section matching
        // that type is overwritten with source values. Logging and Event both use the logging
        // section at offset 1, PresentData uses offset 1072, and any other type leaves both
        // sections at their defaults.
        if (src.ReportSettingType == ReportSettingType.Logging)
        {
            // データ出力（ロギングファイル）の場合
            WriteLoggingLayoutData((_LOGGINGLAYOUTDATASTRUCT*)((byte*)t + 1), src.LoggingLayoutData);
            DataManager dm = DataManager.GetInstance();
            int n = src.LoggingLayoutData.ILoggingNum;
            LoggingTypeData data = dm.SettingData.LoggingSettingDataArray[n].LoggingTypeData;
            // コメントは未出力です。
        }
        else if (src.ReportSettingType == ReportSettingType.Event)
        {
            // データ出力（ログデータ）の場合
            WriteLoggingLayoutData((_LOGGINGLAYOUTDATASTRUCT*)((byte*)t + 1), src.LoggingLayoutData);
        }
        else if (src.ReportSettingType == ReportSettingType.PresentData)
        {
            // データ出力（現在値）の場合
            WritePresentDataLayoutData((_PRESENTDATALAYOUTDATASTRUCT*)((byte*)t + 1072), src.PresentDataLayoutData);
        }
        // The sheet name, cell range, four cell-range ints and comment are written from src for
        // every type, repeating the offsets used for the defaults above. For example, the row
        // start is at 1072 + 9 + 64 + 256 = 1401.
        WriteText64((Text64*)((byte*)t + 1072 + 9), src.StrSheetName);
        WriteText256((Text256*)((byte*)t + 1072 + 9 + 64), src.StrCellRange);
        *(int*)((byte*)t + 1072 + 9 + 64 + 256) = src.ICellRangeRowStart;
        *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 4) = src.ICellRangeColStart;
        *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 8) = src.ICellRangeRowCount;
        *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 12) = src.ICellRangeColCount;
        WriteText32((Text32*)((byte*)t + 1072 + 9 + 64 + 256 + 16), src.StrComment);
        return t;
    }

    /// <summary>
    /// Returns null when the presence byte is 0. Otherwise it decodes both the logging and
    /// present-data sections whatever ReportSettingType says, so the unused section comes back with
    /// whatever bytes it holds; these are the defaults when the struct was filled by
    /// WriteReportLayoutData.
    /// </summary>
    internal static ReportLayoutData ReadReportLayoutData(_REPORTLAYOUTDATASTRUCT* t)
    {
        if (*(sbyte*)((byte*)t + 0) == 0) return null;
        ReportLayoutData dst = new ReportLayoutData();
        dst.LoggingLayoutData = ReadLoggingLayoutData((_LOGGINGLAYOUTDATASTRUCT*)((byte*)t + 1));
        {
            // The present-data section is decoded inline and mirrors the writer: int at +0,
            // direction byte at +4, int at +5.
            PresentDataLayoutData d = new PresentDataLayoutData();
            byte* p = (byte*)t + 1072;
            d.IDeviceDataIndex = *(int*)(p + 0);
            d.OutputDirectionType = (OutputDirectionType)(*(sbyte*)(p + 4));
            d.IOutputCount = *(int*)(p + 5);
            dst.PresentDataLayoutData = d;
        }
        dst.StrSheetName = ReadText64((Text64*)((byte*)t + 1072 + 9));
        dst.StrCellRange = ReadText256((Text256*)((byte*)t + 1072 + 9 + 64));
        dst.ICellRangeRowStart = *(int*)((byte*)t + 1072 + 9 + 64 + 256);
        dst.ICellRangeColStart = *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 4);
        dst.ICellRangeRowCount = *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 8);
        dst.ICellRangeColCount = *(int*)((byte*)t + 1072 + 9 + 64 + 256 + 12);
        dst.StrComment = ReadText32((Text32*)((byte*)t + 1072 + 9 + 64 + 256 + 16));
        // The type byte at 1449 is read last even though it decides which of the two sections is
        // meaningful.
        dst.ReportSettingType = (ReportSettingType)(*(sbyte*)((byte*)t + 1072 + 9 + 64 + 256 + 16 + 32));

        return dst;
    }
    /// <summary>
    /// Layout: 0 sync flag, 1 complex flag, 2 simple condition (69 bytes), 71 complex type, 72
    /// combination, 73 count type, 74 count condition, 75 int count, 79 order type, 80 timeout
    /// flag. Then eight 69-byte compare entries run from 81 to 633, three 31-byte count conditions
    /// from 633 to 726, and four 36-byte order entries from 726 to 870.
    /// </summary>
    internal static _REPORTTRIGGERDATASTRUCT* WriteReportTriggerData(_REPORTTRIGGERDATASTRUCT* t, ReportTriggerData src)
    {
        // Every section is written from this default object first, so sections not chosen by
        // BComplex and ComplexType keep default contents.
        ReportTriggerData dst = new ReportTriggerData();
        *(sbyte*)((byte*)t + 0) = (sbyte)(dst.BSynchronous ? 1 : 0);
        *(sbyte*)((byte*)t + 1) = (sbyte)(dst.BComplex ? 1 : 0);
        *(sbyte*)((byte*)t + 71) = (sbyte)dst.ComplexType;
        SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)((byte*)t + 2), dst.SimpleConditionData);
        *(sbyte*)((byte*)t + 72) = (sbyte)dst.CombinationType;
        *(sbyte*)((byte*)t + 73) = (sbyte)dst.CountType;
        *(sbyte*)((byte*)t + 74) = (sbyte)dst.CountConditionType;
        *(int*)((byte*)t + 75) = dst.ICount;
        *(sbyte*)((byte*)t + 79) = (sbyte)dst.OrderType;
        *(sbyte*)((byte*)t + 80) = (sbyte)(dst.BTimeout ? 1 : 0);

        byte* p;
        int n;

        n = 0;
        p = (byte*)t + 81;
        // The stride is 23 * 3 = 69 bytes per compare entry, so eight entries from 81 end at 81 +
        // 8 * 69 = 633, where the count array starts.
        do
        {
            SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)p, dst.ConditionCompareDataArray[n]);
            ++n;
            p += 23 * 3;
        } while (n < 8);

        n = 0;
        p = (byte*)t + 633;
        do
        {
            SetConditionStruct((_CONDITIONDATASTRUCT*)p, dst.ConditionCountDataArray[n]);
            ++n;
            p += 31;
        } while (n < 3);

        n = 0;
        // Each 36-byte order entry is a presence byte, a 31-byte condition and an int timeout at
        // +32. The defaults go through SetConditionOrderStruct, while the Order case below writes
        // the parts individually.
        p = (byte*)t + 726;
        do
        {
            SetConditionOrderStruct((_CONDITIONORDERDATASTRUCT*)p, dst.ConditionOrderDataArray[n]);
            ++n;
            p += 36;
        } while (n < 4);

        *(sbyte*)((byte*)t + 0) = (sbyte)(src.BSynchronous ? 1 : 0);
        *(sbyte*)((byte*)t + 1) = (sbyte)(src.BComplex ? 1 : 0);
        // When complex, only the array matching ComplexType is rewritten from src and the simple
        // condition at offset 2 keeps its default. When not complex, only the simple condition is
        // rewritten and every complex field stays at its default.
        if (src.BComplex)
        {
            *(sbyte*)((byte*)t + 71) = (sbyte)src.ComplexType;
            switch (src.ComplexType)
            {
                case ComplexType.Compare:
                    *(sbyte*)((byte*)t + 72) = (sbyte)src.CombinationType;
                    n = 0;
                    p = (byte*)t + 81;
                    do
                    {
                        SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)p, src.ConditionCompareDataArray[n]);
                        ++n;
                        p += 23 * 3;
                    } while (n < 8);
                    break;

                case ComplexType.Count:
                    *(sbyte*)((byte*)t + 73) = (sbyte)src.CountType;
                    *(sbyte*)((byte*)t + 74) = (sbyte)src.CountConditionType;
                    *(int*)((byte*)t + 75) = src.ICount;
                    n = 0;
                    p = (byte*)t + 633;
                    do
                    {
                        SetConditionStruct((_CONDITIONDATASTRUCT*)p, src.ConditionCountDataArray[n]);
                        ++n;
                        p += 31;
                    } while (n < 3);
                    break;

                case ComplexType.Order:
                    *(sbyte*)((byte*)t + 79) = (sbyte)src.OrderType;
                    *(sbyte*)((byte*)t + 80) = (sbyte)(src.BTimeout ? 1 : 0);
                    n = 0;
                    // p points at the timeout int of each order entry (entry start + 32). The
                    // entry's presence byte is at p - 32 and its condition at p - 31.
                    p = (byte*)t + 726 + 32;
                    do
                    {
                        ConditionOrderData d = src.ConditionOrderDataArray[n];
                        if (d == null)
                        {
                            *(sbyte*)(p - 32) = 0;
                        }
                        else
                        {
                            *(sbyte*)(p - 32) = 1;
                            SetConditionStruct((_CONDITIONDATASTRUCT*)(p - 31), d.ConditionData);
                            // When the entry has no condition data, the stored timeout is a
                            // default ConditionOrderData's ITimeout instead of d.ITimeout.
                            if (d.ConditionData == null)
                            {
                                ConditionOrderData dummy = new ConditionOrderData();
                                *(int*)p = dummy.ITimeout;
                            }
                            else
                            {
                                *(int*)p = d.ITimeout;
                            }
                        }
                        ++n;
                        p += 36;
                    } while (n < 4);
                    {
                        // After the loop, if the first order entry exists, its timeout at 726 + 32
                        // = 758 is overwritten with a default ConditionOrderData's ITimeout, so
                        // the source timeout for entry 0 is not kept.
                        ConditionOrderData d = new ConditionOrderData();
                        if (src.ConditionOrderDataArray[0] != null)
                        {
                            *(int*)((byte*)t + 726 + 32) = d.ITimeout;
                        }
                    }

                    break;

                // Any other ComplexType leaves everything except the two flags and the type byte
                // at defaults.
                default:
                    break;
            }
        }
        else
        {
            SetTriggerConditionCompareStruct((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)((byte*)t + 2), src.SimpleConditionData);
        }

        return t;
    }
    /// <summary>
    /// Decodes every field and all three arrays regardless of BComplex and ComplexType. Only order
    /// entries can come back null, when their presence byte is 0. The default ReportTriggerData's
    /// arrays must have at least 8, 3 and 4 slots, since they are indexed directly.
    /// </summary>
    internal static ReportTriggerData ReadReportTriggerData(_REPORTTRIGGERDATASTRUCT* t)
    {
        ReportTriggerData dst = new ReportTriggerData();
        dst.BSynchronous = (*(sbyte*)((byte*)t + 0)) != 0;
        dst.BComplex = (*(sbyte*)((byte*)t + 1)) != 0;
        dst.ComplexType = (ComplexType)(*(sbyte*)((byte*)t + 71));
        dst.SimpleConditionData = GetTriggerConditionCompareData((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)((byte*)t + 2));
        dst.CombinationType = (CombinationType)(*(sbyte*)((byte*)t + 72));
        dst.CountType = (CountType)(*(sbyte*)((byte*)t + 73));
        dst.CountConditionType = (CompareConditionType)(*(sbyte*)((byte*)t + 74));
        dst.ICount = *(int*)((byte*)t + 75);
        dst.OrderType = (OrderType)(*(sbyte*)((byte*)t + 79));
        dst.BTimeout = (*(sbyte*)((byte*)t + 80)) != 0;

        int n;
        byte* p;

        n = 0;
        p = (byte*)t + 81;
        do
        {
            dst.ConditionCompareDataArray[n] = GetTriggerConditionCompareData((_TRIGGERCONDITIONCOMPAREDATASTRUCT*)p);
            ++n;
            p += 23 * 3;
        } while (n < 8);

        n = 0;
        p = (byte*)t + 633;
        do
        {
            dst.ConditionCountDataArray[n] = GetConditionData((_CONDITIONDATASTRUCT*)p);
            ++n;
            p += 31;
        } while (n < 3);

        n = 0;
        // Starts at the first entry's timeout (726 + 32), so the flag and condition are reached at
        // negative offsets, matching the writer.
        p = (byte*)t + 726 + 32;
        do
        {
            dst.ConditionOrderDataArray[n] = (*(sbyte*)(p - 32)) == 0 ? null : new ConditionOrderData()
            {
                ConditionData = GetConditionData((_CONDITIONDATASTRUCT*)(p - 31)),
                ITimeout = *(int*)p
            };
            ++n;
            p += 36;
        } while (n < 4);
        return dst;
    }
    /// <summary>
    /// Layout: byte 0 ExeType, byte 1 combination type, then eight 56-byte detail entries from
    /// offset 2 to 450. The defaults are written first.
    /// </summary>
    internal static _REPORTFILTERDATASTRUCT* WriteReportFilterData(_REPORTFILTERDATASTRUCT* t, ReportFilterData src)
    {
        ReportFilterData dst = new ReportFilterData();

        int n;
        byte* p;

        *(sbyte*)((byte*)t + 0) = (sbyte)dst.ExeType;
        *(sbyte*)((byte*)t + 1) = (sbyte)dst.FilterCombinationType;
        n = 0;
        p = (byte*)t + 2;
        do
        {
            WriteFilterDetailData((_FILTERDETAILDATASTRUCT*)p, dst.FilterDetailDataArray[n]);
            ++n;
            p += 56;
        } while (n < 8);


        // With filtering off, byte 0 is set to 2 and the combination type and detail entries keep
        // their defaults.
        if (!src.BFilter)
        {
            *(sbyte*)((byte*)t + 0) = 2;
        }
        else
        {
            bool found = false;
            n = 0;
            do
            {
                if (src.FilterDetailDataArray[n] != null)
                {
                    found = true;
                    break;
                }
                ++n;
            } while (n < 8);

            // When filtering is on but all eight details are null, an assert record is added
            // through DataManager and the struct keeps its defaults, so the ExeType and
            // combination type from src are not written.
            if (!found)
            {
                AssertInfo assert = new AssertInfo("REPORTFILTERDATASTRUCT", ("FILTER DATA OUTPUT"), "", "CONDITION NOT FOUNT");
                DataManager.GetInstance().AddAssertInfo(assert);
            }
            else
            {
                *(sbyte*)((byte*)t + 0) = (sbyte)src.ExeType;
                *(sbyte*)((byte*)t + 1) = (sbyte)src.FilterCombinationType;
                n = 0;
                p = (byte*)t + 2;
                do
                {
                    WriteFilterDetailData((_FILTERDETAILDATASTRUCT*)p, src.FilterDetailDataArray[n]);
                    ++n;
                    p += 56;
                } while (n < 8);
            }
        }

        return t;
    }
    /// <summary>
    /// BFilter is not stored directly. It is inferred as true when the first byte of any of the
    /// eight detail entries is nonzero. Byte 0 is not consulted, so the value 2 written for
    /// filtering off is not read back.
    /// </summary>
    internal static ReportFilterData ReadReportFilterData(_REPORTFILTERDATASTRUCT* t)
    {
        ReportFilterData dst = new ReportFilterData();

        int n;
        byte* p;
        bool found = false;

        n = 0;
        p = (byte*)t + 2;
        do
        {
            if ((*(sbyte*)(p + 0)) != 0)
            {
                found = true;
                break;
            }
            ++n;
            p += 56;
        } while (n < 8);

        // If no entry is marked, the default ReportFilterData is returned unchanged, including its
        // ExeType and detail array.
        if (found)
        {
            dst.BFilter = true;

            dst.ExeType = (ExeType)(*(sbyte*)((byte*)t + 0));
            dst.FilterCombinationType = (FilterCombinationType)(*(sbyte*)((byte*)t + 1));

            n = 0;
            p = (byte*)t + 2;
            do
            {
                dst.FilterDetailDataArray[n] = ReadFilterDetailData((_FILTERDETAILDATASTRUCT*)p);
                ++n;
                p += 56;
            } while (n < 8);
        }

        return dst;
    }
    /// <summary>
    /// The layout is 40 bytes: a 32-byte file name, the add-name flag at 32, bytes 33 and 34 always
    /// written as 0, the file count int at 35 and the excess type at 39.
    /// </summary>
    internal static _REPORTSAVEDATASTRUCT* WriteReportSaveData(_REPORTSAVEDATASTRUCT* t, ReportSaveData src)
    {
        WriteText32((Text32*)((byte*)t + 0), src.StrFileName);
        *(sbyte*)((byte*)t + 32) = (sbyte)(src.SaveFileNameData.BAddName ? 1 : 0);
        *(sbyte*)((byte*)t + 33) = 0;
        *(sbyte*)((byte*)t + 34) = 0;
        *(int*)((byte*)t + 35) = src.IFileCount;
        *(sbyte*)((byte*)t + 39) = (sbyte)src.FileExcessType;
        return t;
    }
    /// <summary>
    /// Bytes 33 and 34 are not read; BAddDate and BAddTime are always set to false.
    /// </summary>
    internal static ReportSaveData ReadReportSaveData(_REPORTSAVEDATASTRUCT* t)
    {
        ReportSaveData dst = new ReportSaveData();
        dst.StrFileName = ReadText32((Text32*)((byte*)t + 0));
        dst.SaveFileNameData.BAddName = (*(sbyte*)((byte*)t + 32)) != 0;
        dst.SaveFileNameData.BAddDate = false;
        dst.SaveFileNameData.BAddTime = false;
        dst.IFileCount = *(int*)((byte*)t + 35);
        dst.FileExcessType = (FileExcessType)(*(sbyte*)((byte*)t + 39));
        return dst;
    }
    /// <summary>
    /// Layout: FTP flag at 0 with three int indexes at 1, 5 and 9, then the mail flag at 13 with
    /// three int indexes at 14, 18 and 22. Indexes come from src only when their flag is set;
    /// otherwise the default object's indexes stay in place.
    /// </summary>
    internal static _REPORTTRANSFERDATASTRUCT* WriteReportTransferData(_REPORTTRANSFERDATASTRUCT* t, ReportTransferData src)
    {
        ReportTransferData dst = new ReportTransferData();
        *(sbyte*)((byte*)t + 0) = (sbyte)(dst.BFtpTransfer ? 1 : 0);
        *(int*)((byte*)t + 1) = dst.IFtpDataIndex1;
        *(int*)((byte*)t + 5) = dst.IFtpDataIndex2;
        *(int*)((byte*)t + 9) = dst.IFtpDataIndex3;
        *(sbyte*)((byte*)t + 13) = (sbyte)(dst.BMailSend ? 1 : 0);
        *(int*)((byte*)t + 14) = dst.IMailDetailDataIndex1;
        *(int*)((byte*)t + 18) = dst.IMailDetailDataIndex2;
        *(int*)((byte*)t + 22) = dst.IMailDetailDataIndex3;

        *(sbyte*)((byte*)t + 0) = (sbyte)(src.BFtpTransfer ? 1 : 0);
        if (src.BFtpTransfer)
        {
            *(int*)((byte*)t + 1) = src.IFtpDataIndex1;
            *(int*)((byte*)t + 5) = src.IFtpDataIndex2;
            *(int*)((byte*)t + 9) = src.IFtpDataIndex3;
        }

        *(sbyte*)((byte*)t + 13) = (sbyte)(src.BMailSend ? 1 : 0);
        if (src.BMailSend)
        {
            *(int*)((byte*)t + 14) = src.IMailDetailDataIndex1;
            *(int*)((byte*)t + 18) = src.IMailDetailDataIndex2;
            *(int*)((byte*)t + 22) = src.IMailDetailDataIndex3;
        }

        return t;
    }
    /// <summary>
    /// Reads all six indexes whatever the flags say. With a flag off, they hold what the writer
    /// left there, which are the defaults.
    /// </summary>
    internal static ReportTransferData ReadReportTransferData(_REPORTTRANSFERDATASTRUCT* t)
    {
        ReportTransferData dst = new ReportTransferData();
        dst.BFtpTransfer = (*(sbyte*)((byte*)t + 0)) != 0;
        dst.IFtpDataIndex1 = *(int*)((byte*)t + 1);
        dst.IFtpDataIndex2 = *(int*)((byte*)t + 5);
        dst.IFtpDataIndex3 = *(int*)((byte*)t + 9);
        dst.BMailSend = (*(sbyte*)((byte*)t + 13)) != 0;
        dst.IMailDetailDataIndex1 = *(int*)((byte*)t + 14);
        dst.IMailDetailDataIndex2 = *(int*)((byte*)t + 18);
        dst.IMailDetailDataIndex3 = *(int*)((byte*)t + 22);
        return dst;
    }
}
}
