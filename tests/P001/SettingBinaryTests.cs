/*
 * Round-trip tests for CSettingBinary. Each test fills a settings object with a few non-default
 * values and encodes it with a ...ForProject method. It then decodes the bytes with the matching
 * BINto... method and compares the two object graphs with AssertSame. Most tests also fix the
 * encoded length, so a change in field widths or block layout fails on length before any field is
 * compared. Encoding and decoding always get the same version number, and the length asserts show
 * that the version changes how many bytes are written.
 */
using System;
using System.Collections;
using System.Reflection;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using Xunit;

namespace HSDL.Tests.P001
{
    [Collection("CSettingBinary")] // CSettingBinary は変換中の設定を静的フィールドに持つため順に実行する
    public class SettingBinaryTests
    {
        // 設定データを公開プロパティ単位で比較 (配列・リストは要素ごと)
        private static void AssertSame(object expected, object actual, string path)
        {
            // A null on either side passes only when both are null. The message prints both
            // values, and a null prints as empty text.
            if (expected == null || actual == null)
            {
                Assert.True(expected == null && actual == null, path + ": " + expected + " <> " + actual);
                return;
            }
            Type type = expected.GetType();
            // Primitives, enums, strings and decimals are compared with Equals. The type of actual
            // is not checked first, so a boxed int against a boxed long fails here.
            if (type.IsPrimitive || type.IsEnum || expected is string || expected is decimal)
            {
                Assert.True(expected.Equals(actual), path + ": " + expected + " <> " + actual);
                return;
            }
            // Lists and arrays are compared element by element, and the path grows to something
            // like Logging.DeviceDataArray[0].StrDataName so a failure names the exact slot. The
            // cast assumes actual is also an IList.
            if (expected is IList)
            {
                IList e = (IList)expected, a = (IList)actual;
                // A count mismatch throws here, so the loop below never indexes past the end of
                // the shorter list.
                Assert.True(e.Count == a.Count, path + ".Count");
                for (int i = 0; i < e.Count; i++)
                {
                    AssertSame(e[i], a[i], path + "[" + i + "]");
                }
                return;
            }
            // Any other object is walked through its public instance properties. Properties are
            // read from actual through the PropertyInfo of expected's type, so actual must be that
            // type or a subtype of it.
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers and properties that are read-only or write-only are skipped, so
                // computed getters take no part in the comparison.
                if (p.GetIndexParameters().Length == 0 && p.CanRead && p.CanWrite)
                {
                    AssertSame(p.GetValue(expected), p.GetValue(actual), path + "." + p.Name);
                }
            }
        }

        [Fact]
        public void ConnectSettingRoundTrip()
        {
            ConnectSettingData src = new ConnectSettingData();
            src.ConnectType = ConnectType.Ip;
            src.ConnectIpAddress = new IpAddressData { UiIpAddress = 0x0A000102, BEnabled = true };
            src.BCertify = true;
            src.StrUserName = "operator";

            // Connect settings take no version argument and encode to a fixed 39-byte record.
            byte[] bin = CSettingBinary.ConnectSettingDatatoBINForProject(src);

            Assert.Equal(39, bin.Length);
            AssertSame(src, CSettingBinary.BINtoConnectSettingData(bin), "Connect");
        }

        [Fact]
        public void AssertDataRoundTrip()
        {
            AssertData src = new AssertData();
            src.IAssertCount = 3;
            // Both the first and the last list get an entry, and the second has an empty step
            // string, so empty strings are also checked on the way back.
            src.FirstAssertInfoList.Add(new AssertInfo("ClassA", "FuncA", "step", "message") { IAssertNo = 7, StrDate = "2026/12/10 10:00:00" });
            src.LastAssertInfoList.Add(new AssertInfo("ClassB", "FuncB", "", "last") { IAssertNo = 9, StrDate = "2026/12/10 11:00:00" });

            byte[] bin = CSettingBinary.AssertDatatoBINForProject(src);

            AssertSame(src, CSettingBinary.BINtoAssertData(bin), "Assert");
        }

        [Fact]
        public void LoggingSettingRoundTrip()
        {
            LoggingSettingData src = new LoggingSettingData();
            src.StrLoggingName = "LOG01";
            src.ISameTimeForwardGroupNo = 2;
            // Only slot 0 is filled. The other slots keep what the constructor set and are still
            // compared one by one.
            src.DeviceDataArray[0] = new DeviceData { StrDataName = "Temp", StrDeviceStart = "D100", DataType = DataType.Int };
            src.LoggingIntervalData.LoggingIntervalType = LoggingIntervalType.Normal;
            src.LoggingIntervalData.ISecond = 5;
            src.LoggingCsvData.StrDateFormat = "YYYY/MM/DD hh:mm:ss"; // 収集間隔(秒)に合う日時書式
            src.LoggingSaveData.SaveFileNameData.BAddDate = true;      // Ver2 拡張ブロックだけが持つ
            src.LoggingSaveData.SaveFileNameData.BAddTime = true;
            src.LoggingTypeData.LoggingType = LoggingType.Trigger;       // トリガ条件: D100 >= 50
            ConditionData trigger = new ConditionData();
            src.LoggingTriggerData.SimpleConditionData = new TriggerConditionCompareData { TriggerConditionType = TriggerConditionType.Device, ConditionData = trigger };
            trigger.CompareType = CompareType.Compare;
            // Index 0 points the trigger at the Temp device placed in slot 0.
            trigger.IDeviceDataIndex = 0;
            trigger.CompareConditionType = CompareConditionType.GreaterThanOrEqual;
            trigger.CompareTargetType = CompareTargetType.Constant;
            trigger.StrValue = "50";

            byte[] bin = CSettingBinary.LoggingSettingDatatoBINForProject(src, 5);

            // At version 5 the output is the 31143-byte base block, the same size the last test
            // asserts for version 1, followed by 215771 more bytes.
            Assert.Equal(31143 + 215771, bin.Length);
            AssertSame(src, CSettingBinary.BINtoLoggingSettingData(bin, 5), "Logging");
        }

        [Fact]
        public void EventSettingRoundTrip()
        {
            EventSettingData src = new EventSettingData();
            src.StrEventName = "EVT01";
            // Slot 3 is used rather than slot 0, and the condition below refers back to it by
            // index 3.
            src.DeviceDataArray[3] = new DeviceData { StrDataName = "Alarm", StrDeviceStart = "M10", DataType = DataType.Bit };
            src.EventCsvData.StrDateFormat = "YYYY/MM/DD hh:mm:ss"; // 収集間隔(秒)に合う日時書式
            src.EventSaveData.SaveFileNameData.BAddDate = true;         // Ver2 拡張ブロックだけが持つ
            EventConditionData condition = new EventConditionData { StrEventName = "Alarm on", BOutput = true };
            condition.SimpleConditionData.IDeviceDataIndex = 3;
            condition.SimpleConditionData.CompareConditionType = CompareConditionType.Equal;
            condition.SimpleConditionData.BitObservedValueType = BitValueType.On;
            src.EventConditionDataArray[0] = condition;

            byte[] bin = CSettingBinary.EventSettingDatatoBINForProject(src, 5);

            // At version 5 an event setting is a 64538-byte base plus 215665 bytes.
            Assert.Equal(64538 + 215665, bin.Length);
            AssertSame(src, CSettingBinary.BINtoEventSettingData(bin, 5), "Event");
        }

        [Fact]
        public void SystemSettingRoundTrip()
        {
            SystemSettingData src = new SystemSettingData();
            src.NetworkData.StrHostName = "logger1";
            // Only slot 1 is set and slot 0 keeps its default, so the check covers slot positions
            // as well as content.
            src.FtpDataArray[1] = new FtpData { StrFtpServerName = "ftp.local", StrLoginUserName = "user", StrDirectry = "/data" };
            src.MailData.StrSmtpServerName = "smtp.local";
            src.CompactFlashData.BFreeSpace = true;                     // Ver2 拡張ブロックだけが持つ
            src.OperationModeData.BExEventMode = true;                  // Ver6

            // Both calls use version 6, the level marked on BExEventMode above.
            byte[] bin = CSettingBinary.SystemSettingDatatoBINForProject(src, 6);

            Assert.Equal(28909 + 394210, bin.Length);
            AssertSame(src, CSettingBinary.BINtoSystemSettingData(bin, 6), "System");
        }

        [Fact]
        public void ReportSettingRoundTrip()
        {
            ReportSettingData src = new ReportSettingData();
            src.StrReportName = "RPT01";
            src.DeviceDataArray[1] = new DeviceData { StrDataName = "Flow", StrDeviceStart = "D200", DataType = DataType.DInt };
            src.ReportLayoutDataArray[0] = new ReportLayoutData { ReportSettingType = ReportSettingType.PresentData, StrSheetName = "Sheet1", StrCellRange = "A1:B2" };
            // Index 1 points the layout at the Flow device placed in slot 1.
            src.ReportLayoutDataArray[0].PresentDataLayoutData.IDeviceDataIndex = 1;
            src.ReportSaveData.SaveFileNameData.BAddDate = true;        // Ver2 拡張ブロックだけが持つ
            src.ReportIntervalData.CheckIntervalType = CheckIntervalType.HighSpeed; // 収集間隔(通常)と異なる判定間隔

            // Report settings are encoded at version 3, which gives 122936 base bytes plus 210975.
            byte[] bin = CSettingBinary.ReportSettingDatatoBINForProject(src, 3);

            Assert.Equal(122936 + 210975, bin.Length);
            AssertSame(src, CSettingBinary.BINtoReportSettingData(bin, 3), "Report");
        }

        [Fact]
        public void ExEventSettingRoundTrip()
        {
            ExEventSettingData src = new ExEventSettingData();
            src.EventSettingData.StrEventName = "EX01";
            src.EventSettingData.EventCsvData.StrDateFormat = "YYYY/MM/DD hh:mm:ss"; // 収集間隔(秒)に合う日時書式
            ExEventConditionData condition = new ExEventConditionData();
            condition.EventName = "Door open";
            condition.MonitoringData1.DeviceData.StrDeviceStart = "X10";
            condition.MonitoringData1.Comment = "door";
            // Slot 5 checks that a condition away from the front of the array keeps its position.
            // No length is asserted for this record.
            src.ExEventConditionDataArray[5] = condition;

            byte[] bin = CSettingBinary.ExEventSettingDatatoBINForProject(src, 6);

            AssertSame(src, CSettingBinary.BINtoExEventSettingData(bin, 6), "ExEvent");
        }

        [Fact]
        public void UnusedSlotAndVersion1Block()
        {
            // 未設定のロギング設定は使用フラグ 0 の Ver1 ブロックになり、読み出すと null に戻る
            byte[] empty = CSettingBinary.LoggingSettingDatatoBINForProject(null, 1);
            // A null setting still takes up a full base block, so every slot in the output keeps
            // the same size.
            Assert.Equal(31143, empty.Length);
            Assert.Null(CSettingBinary.BINtoLoggingSettingData(empty, 1));

            // バージョン 1 のブロックは拡張部を持たず、拡張部だけにある設定は既定値に戻る
            LoggingSettingData src = new LoggingSettingData();
            src.LoggingSaveData.SaveFileNameData.BAddDate = true;
            byte[] bin = CSettingBinary.LoggingSettingDatatoBINForProject(src, 1);
            Assert.Equal(31143, bin.Length);
            // BAddDate was set before encoding but comes back false, so the version 1 block did
            // not carry it.
            Assert.False(CSettingBinary.BINtoLoggingSettingData(bin, 1).LoggingSaveData.SaveFileNameData.BAddDate);
        }
    }
}
