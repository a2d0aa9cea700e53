/*
 * Converts settings objects to and from byte arrays laid out as the fixed structs of a project
 * file and a unit settings file. Each method pins a new or given array and hands typed pointers
 * into it to Module1, which does the field-by-field work. For the setting kinds that have an
 * extension, a block is the Ver1 struct, followed by the Ver2 extension struct when the version is
 * 2 or more. Readers rebuild the Ver1 object first and then pass it through one Module1 step per
 * version that added fields. Before calling Module1, most methods set the static fields to the
 * kind and object being converted; being static, every caller shares them.
 */
using System;
using System.Globalization;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;

namespace GalleRex.QD81DL96.HSDLUtil.StructureDefine
{
    /// <summary>
    /// 設定データ ⇔ バイナリ(プロジェクトファイル/ユニット設定ファイル)変換
    /// </summary>
    public unsafe class CSettingBinary : IDisposable
    {
        /// <summary>変換中の設定種別</summary>
        internal static SettingType _settingType;

        /// <summary>変換中のロギング設定</summary>
        internal static LoggingSettingData loggingSettingData;

        /// <summary>変換中のイベント設定</summary>
        internal static EventSettingData eventSettingData;

        /// <summary>変換中の報告書設定</summary>
        internal static ReportSettingData reportSettingData;

        public CSettingBinary()
        {
        }

        /// <summary>
        /// Releases nothing: the class has no instance state, and every conversion method is
        /// static.
        /// </summary>
        public void Dispose()
        {
        }

        #region プロジェクトファイル
        // ブロック = Ver1 構造体, 設定バージョン 2 以上はその後に Ver2 拡張構造体が続く。
        // 読出しは Ver1 を復元し、拡張構造体のうちバージョンが持つ部分 (2:保存名/出力形式 3:詳細 4:保存切替 5:CSV ヘッダ 6:動作モード) を重ねる。
        private const byte SETTINGFILE_VERSION_2 = 2;
        private const byte SETTINGFILE_VERSION_3 = 3;
        private const byte SETTINGFILE_VERSION_4 = 4;
        private const byte SETTINGFILE_VERSION_5 = 5;
        private const byte SETTINGFILE_VERSION_6 = 6;

        /// <summary>
        /// For version 0 or 1 only the Ver1 struct fits, so each writer's length check against the
        /// Ver1 size is what decides whether an extension is written. Example: Ver1 size 100 and
        /// extension 40 give 140 bytes at version 2 and 100 bytes at version 1.
        /// </summary>
        private static byte[] NewBlock(int ver1Size, int ver2Size, byte version)
        {
            return new byte[version >= SETTINGFILE_VERSION_2 ? ver1Size + ver2Size : ver1Size];
        }

        /// <summary>
        /// Reading the extension needs both the version and enough bytes. A block that claims
        /// version 2 or more but is shorter than Ver1 plus extension is read as Ver1 only, so no
        /// pointer lands past the end of the array.
        /// </summary>
        private static bool HasVer2(byte[] bin, int ver1Size, int ver2Size, byte version)
        {
            return version >= SETTINGFILE_VERSION_2 && bin.Length >= ver1Size + ver2Size;
        }

        /// <summary>
        /// System settings have no dedicated kind, so _settingType is None here. The Ver1 struct is
        /// written at offset 0 and the extension directly after it at offset ver1.
        /// </summary>
        public static byte[] SystemSettingDatatoBINForProject(SystemSettingData src, byte version)
        {
            _settingType = SettingType.None;
            int ver1 = sizeof(ProjectFileVer1.tagSystemSettingData);
            byte[] bin = NewBlock(ver1, sizeof(ProjectFileVer2.tag_SYSTEMSETTINGDATAEX), version);
            fixed (byte* p = bin)
            {
                Module1.SetSystemSettingData((ProjectFileVer1.tagSystemSettingData*)p, src);
                // True only when NewBlock added room for the extension, that is, when the version
                // is 2 or more.
                if (bin.Length > ver1)
                {
                    Module1.WriteSystemSetting((ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)(p + ver1), src);
                }
            }
            return bin;
        }

        /// <summary>
        /// Leaves _settingType unchanged. Each step takes the object and returns an updated one, so
        /// each version's fields are layered on top in order. Versions 4 and 5 add no system step.
        /// Example: version 3 applies the capacity and detail steps but not the operation-mode
        /// step.
        /// </summary>
        public static SystemSettingData BINtoSystemSettingData(byte[] bin, byte version)
        {
            int ver1 = sizeof(ProjectFileVer1.tagSystemSettingData);
            fixed (byte* p = bin)
            {
                SystemSettingData dst = Module1.GetSystemSettingData((ProjectFileVer1.tagSystemSettingData*)p);
                if (HasVer2(bin, ver1, sizeof(ProjectFileVer2.tag_SYSTEMSETTINGDATAEX), version))
                {
                    ProjectFileVer2.tag_SYSTEMSETTINGDATAEX* ex = (ProjectFileVer2.tag_SYSTEMSETTINGDATAEX*)(p + ver1);
                    dst = Module1.ReadSystemSettingCapacity(ex, dst);
                    if (version >= SETTINGFILE_VERSION_3)
                    {
                        dst = Module1.ReadSystemSettingDetail(ex, dst);
                    }
                    if (version >= SETTINGFILE_VERSION_6)
                    {
                        dst = Module1.ReadOperationMode(ex, dst);
                    }
                }
                return dst;
            }
        }

        /// <summary>
        /// The object is stored in the static field before Module1 runs, so the helpers called
        /// during this write can see it. If src is null the Ver1 write still happens, but the
        /// extension bytes stay zero.
        /// </summary>
        public static byte[] LoggingSettingDatatoBINForProject(LoggingSettingData src, byte version)
        {
            _settingType = SettingType.Logging;
            loggingSettingData = src;
            int ver1 = sizeof(ProjectFileVer1._LOGGINGSETTINGDATASTRUCT);
            byte[] bin = NewBlock(ver1, sizeof(ProjectFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX), version);
            fixed (byte* p = bin)
            {
                Module1.WriteLoggingSettingData((ProjectFileVer1._LOGGINGSETTINGDATASTRUCT*)p, src);
                if (src != null && bin.Length > ver1)
                {
                    Module1.LoggingSettingDataConvert((ProjectFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(p + ver1), src);
                }
            }
            return bin;
        }

        /// <summary>
        /// If the Ver1 read yields null, the extension is skipped and null is returned. Example:
        /// version 4 applies the base, detail and save steps but not the CSV step, which needs
        /// version 5.
        /// </summary>
        public static LoggingSettingData BINtoLoggingSettingData(byte[] bin, byte version)
        {
            _settingType = SettingType.Logging;
            int ver1 = sizeof(ProjectFileVer1._LOGGINGSETTINGDATASTRUCT);
            fixed (byte* p = bin)
            {
                LoggingSettingData dst = Module1.ReadLoggingSettingData((ProjectFileVer1._LOGGINGSETTINGDATASTRUCT*)p);
                if (dst != null && HasVer2(bin, ver1, sizeof(ProjectFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX), version))
                {
                    ProjectFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX* ex = (ProjectFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(p + ver1);
                    dst = Module1.LoggingSettingStructConvert(ex, dst);
                    if (version >= SETTINGFILE_VERSION_3)
                    {
                        dst = Module1.LoggingSettingDetailStructConvert(ex, dst);
                    }
                    if (version >= SETTINGFILE_VERSION_4)
                    {
                        dst = Module1.LoggingSettingSaveStructConvert(ex, dst);
                    }
                    if (version >= SETTINGFILE_VERSION_5)
                    {
                        dst = Module1.LoggingSettingCsvStructConvert(ex, dst);
                    }
                }
                return dst;
            }
        }

        /// <summary>
        /// Same layout and rules as the logging writer: the static kind and data are set first, and
        /// a null src leaves the extension zeroed.
        /// </summary>
        public static byte[] EventSettingDatatoBINForProject(EventSettingData src, byte version)
        {
            _settingType = SettingType.Event;
            eventSettingData = src;
            int ver1 = sizeof(ProjectFileVer1._EVENTSETTINGDATASTRUCT);
            byte[] bin = NewBlock(ver1, sizeof(ProjectFileVer2.tag_EVENTSETTINGDATASTRUCTEX), version);
            fixed (byte* p = bin)
            {
                Module1.WriteEventSettingData((ProjectFileVer1._EVENTSETTINGDATASTRUCT*)p, src);
                if (src != null && bin.Length > ver1)
                {
                    Module1.EventSettingDataConvert((ProjectFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(p + ver1), src);
                }
            }
            return bin;
        }

        /// <summary>
        /// Same step order as logging: base at 2, detail at 3, save at 4, CSV at 5. A null Ver1
        /// result skips the extension.
        /// </summary>
        public static EventSettingData BINtoEventSettingData(byte[] bin, byte version)
        {
            _settingType = SettingType.Event;
            int ver1 = sizeof(ProjectFileVer1._EVENTSETTINGDATASTRUCT);
            fixed (byte* p = bin)
            {
                EventSettingData dst = Module1.ReadEventSettingData((ProjectFileVer1._EVENTSETTINGDATASTRUCT*)p);
                if (dst != null && HasVer2(bin, ver1, sizeof(ProjectFileVer2.tag_EVENTSETTINGDATASTRUCTEX), version))
                {
                    ProjectFileVer2.tag_EVENTSETTINGDATASTRUCTEX* ex = (ProjectFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(p + ver1);
                    dst = Module1.EventSettingStructConvert(ex, dst);
                    if (version >= SETTINGFILE_VERSION_3)
                    {
                        dst = Module1.EventSettingDetailStructConvert(ex, dst);
                    }
                    if (version >= SETTINGFILE_VERSION_4)
                    {
                        dst = Module1.EventSettingSaveStructConvert(ex, dst);
                    }
                    if (version >= SETTINGFILE_VERSION_5)
                    {
                        dst = Module1.EventSettingCsvStructConvert(ex, dst);
                    }
                }
                return dst;
            }
        }

        /// <summary>
        /// Same layout and rules as the other project writers, using the report structs.
        /// </summary>
        public static byte[] ReportSettingDatatoBINForProject(ReportSettingData src, byte version)
        {
            _settingType = SettingType.Report;
            reportSettingData = src;
            int ver1 = sizeof(ProjectFileVer1._REPORTSETTINGDATASTRUCT);
            byte[] bin = NewBlock(ver1, sizeof(ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX), version);
            fixed (byte* p = bin)
            {
                Module1.ReportSettingDataTostruct((ProjectFileVer1._REPORTSETTINGDATASTRUCT*)p, src);
                if (src != null && bin.Length > ver1)
                {
                    Module1.ReportSettingDataConvert((ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX*)(p + ver1), src);
                }
            }
            return bin;
        }

        /// <summary>
        /// Report settings have only two extension steps: the base one from version 2 and one more
        /// from version 3. Higher versions add nothing.
        /// </summary>
        public static ReportSettingData BINtoReportSettingData(byte[] bin, byte version)
        {
            _settingType = SettingType.Report;
            int ver1 = sizeof(ProjectFileVer1._REPORTSETTINGDATASTRUCT);
            fixed (byte* p = bin)
            {
                ReportSettingData dst = Module1.structToReportSettingData((ProjectFileVer1._REPORTSETTINGDATASTRUCT*)p);
                if (dst != null && HasVer2(bin, ver1, sizeof(ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX), version))
                {
                    ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX* ex = (ProjectFileVer2.tag_REPORTSETTINGDATASTRUCTEX*)(p + ver1);
                    dst = Module1.ReportSettingStructConvert(ex, dst);
                    if (version >= SETTINGFILE_VERSION_3)
                    {
                        dst = Module1.ReadReportSettingData(ex, dst);
                    }
                }
                return dst;
            }
        }

        /// <summary>
        /// The array has room for the extended-event struct followed by 10000 condition records,
        /// whatever src holds. Module1 writes the event settings at the start and the conditions
        /// right after them.
        /// </summary>
        public static byte[] ExEventSettingDatatoBINForProject(ExEventSettingData src, byte version)
        {
            _settingType = SettingType.ExEvent;
            byte[] bin = new byte[sizeof(ProjectFileVer2.tag_EXEVENTSETTINGDATASTRUCT) + 10000 * sizeof(ProjectFileVer2.tag_EXEVENTCONDITIONSTRUCT)];
            fixed (byte* p = bin)
            {
                Module1.ExEventSettingDataTostruct((ProjectFileVer2.tag_EXEVENTSETTINGDATASTRUCT*)p, src);
            }
            return bin;
        }

        /// <summary>
        /// Reads the event settings and then the condition records from the same offsets the writer
        /// uses.
        /// </summary>
        public static ExEventSettingData BINtoExEventSettingData(byte[] bin, byte version)
        {
            _settingType = SettingType.ExEvent;
            fixed (byte* p = bin)
            {
                return Module1.structToExEventSettingData((ProjectFileVer2.tag_EXEVENTSETTINGDATASTRUCT*)p);
            }
        }

        /// <summary>
        /// Connection settings have a single fixed struct with no version handling.
        /// </summary>
        public static byte[] ConnectSettingDatatoBINForProject(ConnectSettingData src)
        {
            byte[] bin = new byte[sizeof(ProjectFileVer1.tagConnectSettingData)];
            fixed (byte* p = bin)
            {
                Module1.ToNativeConnectSettingData((ProjectFileVer1.tagConnectSettingData*)p, src);
            }
            return bin;
        }

        public static ConnectSettingData BINtoConnectSettingData(byte[] bin)
        {
            fixed (byte* p = bin)
            {
                return Module1.FromNativeConnectSettingData((ProjectFileVer1.tagConnectSettingData*)p);
            }
        }

        /// <summary>
        /// The array is exactly one tagAssertData. Module1 fills in the count and both
        /// fixed-capacity lists.
        /// </summary>
        public static byte[] AssertDatatoBINForProject(AssertData src)
        {
            byte[] bin = new byte[sizeof(ProjectFileVer1.tagAssertData)];
            fixed (byte* p = bin)
            {
                Module1.ToNativeAssertData((ProjectFileVer1.tagAssertData*)p, src);
            }
            return bin;
        }

        public static AssertData BINtoAssertData(byte[] bin)
        {
            fixed (byte* p = bin)
            {
                return Module1.FromNativeAssertData((ProjectFileVer1.tagAssertData*)p);
            }
        }
        #endregion

        #region ユニット設定ファイル
        // ファイル = Ver1 構造体, 設定バージョン 2 以上はその後に Ver2 拡張構造体 (先頭 4 バイトが自分の大きさ) が続く
        public static byte[] SystemSettingDatatoBINForUnit(SystemSettingData src, string comment, byte version)
        {
            // System settings have no dedicated kind, so _settingType is None, as in the project
            // writer.
            _settingType = SettingType.None;
            byte[] bin = NewBlock(sizeof(UnitFileVer1.tagSystemSettingData), sizeof(UnitFileVer2.tag_SYSTEMSETTINGDATAEX), version);
            fixed (byte* p = bin)
            {
                Module1.ConvertSystemSettingData((UnitFileVer1.tagSystemSettingData*)p, src);
                // The comment text is written into up to 4096 bytes starting 4 bytes into the Ver1
                // struct. This runs after ConvertSystemSettingData, so the comment is what ends up
                // in those bytes.
                Module1.WriteText(p + 4, 4096, comment);
                if (bin.Length > sizeof(UnitFileVer1.tagSystemSettingData))
                    Module1.SetSystemSettingStruct((UnitFileVer2.tag_SYSTEMSETTINGDATAEX*)(p + sizeof(UnitFileVer1.tagSystemSettingData)), src);
            }
            return bin;
        }

        /// <summary>
        /// Same pattern as the project logging writer, but with the unit-file structs; there is no
        /// null check before the extension write.
        /// </summary>
        public static byte[] LoggingSettingDatatoBINForUnit(LoggingSettingData src, byte version)
        {
            _settingType = SettingType.Logging;
            loggingSettingData = src;
            byte[] bin = NewBlock(sizeof(UnitFileVer1._LOGGINGSETTINGDATASTRUCT), sizeof(UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX), version);
            fixed (byte* p = bin)
            {
                Module1.WriteLoggingSettingData((UnitFileVer1._LOGGINGSETTINGDATASTRUCT*)p, src);
                if (bin.Length > sizeof(UnitFileVer1._LOGGINGSETTINGDATASTRUCT))
                    Module1.ConvertLoggingSetting((UnitFileVer2.tag_LOGGINGSETTINGDATASTRUCTEX*)(p + sizeof(UnitFileVer1._LOGGINGSETTINGDATASTRUCT)), src);
            }
            return bin;
        }

        /// <summary>
        /// Also called by the extended-event unit writer to produce the leading event block.
        /// </summary>
        public static byte[] EventSettingDatatoBINForUnit(EventSettingData src, byte version)
        {
            _settingType = SettingType.Event;
            eventSettingData = src;
            byte[] bin = NewBlock(sizeof(UnitFileVer1._EVENTSETTINGDATASTRUCT), sizeof(UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX), version);
            fixed (byte* p = bin)
            {
                Module1.WriteEventSettingData((UnitFileVer1._EVENTSETTINGDATASTRUCT*)p, src);
                if (bin.Length > sizeof(UnitFileVer1._EVENTSETTINGDATASTRUCT))
                    Module1.ConvertEventSetting((UnitFileVer2.tag_EVENTSETTINGDATASTRUCTEX*)(p + sizeof(UnitFileVer1._EVENTSETTINGDATASTRUCT)), src);
            }
            return bin;
        }

        /// <summary>
        /// Report counterpart of the unit writers above: Ver1 struct, then the extension when the
        /// version is 2 or more.
        /// </summary>
        public static byte[] ReportSettingDatatoBINForUnit(ReportSettingData src, byte version)
        {
            _settingType = SettingType.Report;
            reportSettingData = src;
            byte[] bin = NewBlock(sizeof(UnitFileVer1._REPORTSETTINGDATASTRUCT), sizeof(UnitFileVer2.tag_REPORTSETTINGDATASTRUCTEX), version);
            fixed (byte* p = bin)
            {
                Module1.WriteReportSettingData((UnitFileVer1._REPORTSETTINGDATASTRUCT*)p, src);
                if (bin.Length > sizeof(UnitFileVer1._REPORTSETTINGDATASTRUCT))
                    Module1.SetReportSettingStruct((UnitFileVer2.tag_REPORTSETTINGDATASTRUCTEX*)(p + sizeof(UnitFileVer1._REPORTSETTINGDATASTRUCT)), src);
            }
            return bin;
        }

        /// <summary>拡張イベント: イベント設定 + 拡張イベント条件 10000 件 + 一括読出しデバイス 16 件</summary>
        public static byte[] ExEventSettingDatatoBINForUnit(ExEventSettingData src, byte version)
        {
            _settingType = SettingType.ExEvent;
            eventSettingData = src.EventSettingData;
            // This call sets _settingType to Event and stores the event data in the static field.
            byte[] eventBin = EventSettingDatatoBINForUnit(src.EventSettingData, version);
            // Restores ExEvent after the nested call changed it, so the condition and batch-read
            // writes below run under the extended-event kind.
            _settingType = SettingType.ExEvent;
            int conditionSize = sizeof(UnitFileVer2.tag_EXEVENTCONDITIONSTRUCT);
            int batchReadSize = sizeof(UnitFileVer2.tag_EXEVENTCONDITIONDEVICEBATCHREADSTRUCT);
            // Length = event block + one record per condition + one record per batch-read device.
            // Example: with 3 conditions and 2 devices, that is the event block length + 3 ×
            // conditionSize + 2 × batchReadSize.
            byte[] bin = new byte[eventBin.Length + src.ExEventConditionDataArray.Length * conditionSize + src.ExEventBatchReadDataArray.Length * batchReadSize];
            // The event block is copied first, and q starts right after it.
            Buffer.BlockCopy(eventBin, 0, bin, 0, eventBin.Length);
            fixed (byte* p = bin)
            {
                byte* q = p + eventBin.Length;
                // q moves forward one record per pass. The batch-read loop continues from where
                // the conditions ended, so all records are packed with no gaps.
                for (int i = 0; i < src.ExEventConditionDataArray.Length; i++, q += conditionSize)
                {
                    Module1.WriteExEventConditionData((UnitFileVer2.tag_EXEVENTCONDITIONSTRUCT*)q, src.ExEventConditionDataArray[i]);
                }
                for (int i = 0; i < src.ExEventBatchReadDataArray.Length; i++, q += batchReadSize)
                {
                    Module1.WriteExEventConditionDeviceBatchReadData((UnitFileVer2.tag_EXEVENTCONDITIONDEVICEBATCHREADSTRUCT*)q, src.ExEventBatchReadDataArray[i]);
                }
            }
            return bin;
        }
        #endregion

        #region 変換補助
        /// <summary>範囲指定値("下限-上限")の上限値</summary>
        internal static double GetUpperValue(string value)
        {
            return GetRangeValue(value, 1);
        }

        /// <summary>範囲指定値("下限-上限")の下限値</summary>
        internal static double GetLowerValue(string value)
        {
            return GetRangeValue(value, 0);
        }

        /// <summary>
        /// A null value gives 0. The separator search starts at index 1 so that a leading minus
        /// sign is not taken as the separator. Example: "-5-10" finds '-' at index 2, giving lower
        /// -5 and upper 10. "1.5~3" gives 1.5 and 3.
        /// </summary>
        private static double GetRangeValue(string value, int index)
        {
            if (value == null)
            {
                return 0;
            }
            // 先頭の符号を残して区切りの '-' / '~' を探す
            int pos = value.Length > 1 ? value.IndexOfAny(new[] { '-', '~' }, 1) : -1;
            // With no separator, both bounds are the whole string: "5" gives 5 as lower and as
            // upper.
            string part = pos < 0 ? value : (index == 0 ? value.Substring(0, pos) : value.Substring(pos + 1));
            double result;
            // Parsing uses the invariant culture, so '.' is the decimal point. On failure result
            // is 0, so "abc-xyz" yields 0 for both bounds.
            double.TryParse(part.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result);
            return result;
        }

        /// <summary>
        /// Takes the enum's integer value and narrows it to one signed byte.
        /// </summary>
        internal static sbyte TIMETYPEtoCHAR(Enum timeType)
        {
            return (sbyte)Convert.ToInt32(timeType);
        }

        /// <summary>日付範囲 (月, 日) を 1 語に詰める: 月 &lt;&lt; 8 | 日</summary>
        internal static uint DATARANGEDATAtoULONG(DateRangeData src)
        {
            // Each part is masked to 8 bits. Example: month 12 and day 31 give 0x0C1F = 3103.
            return (uint)((((int)src.MonthType & 0xFF) << 8) | ((int)src.DayType & 0xFF));
        }

        /// <summary>時刻範囲 (時, 分, 秒) を 1 語に詰める: 時 &lt;&lt; 16 | 分 &lt;&lt; 8 | 秒</summary>
        internal static uint TIMERANGEDATAtoULONG(TimeRangeData src)
        {
            // Example: 23:59:58 gives 0x17 << 16 | 0x3B << 8 | 0x3A = 0x173B3A = 1522490.
            return (uint)((((int)src.HourType & 0xFF) << 16) | (((int)src.MinuteType & 0xFF) << 8) | ((int)src.SecondType & 0xFF));
        }

        /// <summary>
        /// Stores the enum's integer value as one signed byte.
        /// </summary>
        internal static sbyte TriggerConditionTypeConvert(TriggerConditionType type)
        {
            return (sbyte)type;
        }
        #endregion
    }
}
