/*
 * Builds each kind of setting data in memory, converts it with the CSettingBinary unit-file
 * writers, and checks the raw bytes that come back. Most checks go through AssertTrailingBlock,
 * which finds the extension block by reading a size back from the end of the array. The event and
 * extended-event tests also look inside the body, for a stored value or for a run of fixed-size
 * records. Each test hands its settings straight to a static writer and checks only the returned
 * array. The Collection attribute keeps these tests from running in parallel with the other tests
 * of the same xUnit collection.
 */
using System;
using System.Text;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.StructureDefine;
using Xunit;

namespace HSDL.Tests.P001
{
    // ユニット設定ファイル(*.CFG): 拡張ブロックは先頭 4 バイトに自分の大きさを持ち、ファイルの末尾を占める
    [Collection("CSettingBinary")]
    public class UnitFileTests
    {
        /// <summary>
        /// The block is found by counting size bytes back from the end and reading an Int32 there
        /// in the machine's byte order. For size 248 the value at bin.Length - 248 must read 248.
        /// </summary>
        private static void AssertTrailingBlock(byte[] bin, int size)
        {
            // Checked first so that bin.Length - size is never negative when ToInt32 reads at it.
            Assert.True(bin.Length >= size);
            Assert.Equal(size, BitConverter.ToInt32(bin, bin.Length - size));
        }

        [Fact]
        public void SystemUnitFileHasCommentAndSizedBlock()
        {
            SystemSettingData src = new SystemSettingData();
            src.NetworkData.StrHostName = "logger1";

            byte[] bin = CSettingBinary.SystemSettingDatatoBINForUnit(src, "line A", 2);

            AssertTrailingBlock(bin, 248);
            // The comment begins after the first 4 bytes: "line A" fills bytes 4 to 9, and byte 10
            // must be 0, which ends the text.
            Assert.Equal("line A", Encoding.ASCII.GetString(bin, 4, 6));
            Assert.Equal(0, bin[10]);
        }

        [Fact]
        public void LoggingUnitFileHasSizedBlock()
        {
            LoggingSettingData src = new LoggingSettingData();
            src.StrLoggingName = "LOG01";
            src.DeviceDataArray[0] = new DeviceData { StrDataName = "Temp", StrDeviceStart = "D100", DataType = DataType.Int };
            src.LoggingTypeData.LoggingType = LoggingType.Trigger;
            ConditionData trigger = new ConditionData { CompareType = CompareType.Compare, CompareConditionType = CompareConditionType.GreaterThan, CompareTargetType = CompareTargetType.Constant, StrValue = "50" };
            src.LoggingTriggerData.SimpleConditionData = new TriggerConditionCompareData { TriggerConditionType = TriggerConditionType.Device, ConditionData = trigger };

            byte[] bin = CSettingBinary.LoggingSettingDatatoBINForUnit(src, 2);

            AssertTrailingBlock(bin, 10816);
        }

        /// <summary>An event whose first condition compares device 3 (Level, D10) of the given type with the observed value.</summary>
        private static EventSettingData EventWithCondition(DataType dataType, string observedValue)
        {
            EventSettingData src = new EventSettingData();
            src.StrEventName = "EVT01";
            // Slot 3 is filled rather than slot 0 because the condition below points at
            // IDeviceDataIndex 3.
            src.DeviceDataArray[3] = new DeviceData { StrDataName = "Level", StrDeviceStart = "D10", DataType = dataType };
            EventConditionData condition = new EventConditionData { StrEventName = "High" };
            condition.SimpleConditionData.IDeviceDataIndex = 3;
            condition.SimpleConditionData.CompareConditionType = CompareConditionType.GreaterThan;
            condition.SimpleConditionData.StrObservedValue = observedValue;
            src.EventConditionDataArray[0] = condition;
            return src;
        }

        [Fact]
        public void EventUnitFileHasSizedBlock()
        {
            EventSettingData src = EventWithCondition(DataType.Int, "100");

            byte[] bin = CSettingBinary.EventSettingDatatoBINForUnit(src, 2);

            AssertTrailingBlock(bin, 13799);
        }

        [Fact]
        public void EventUnitFileKeepsTheObservedValueOfAWordDevice()
        {
            // This is a Word device with a fractional observed value, and the test expects 1234.5
            // to come through unchanged as an 8-byte double somewhere in the output.
            EventSettingData src = EventWithCondition(DataType.Word, "1234.5");

            byte[] bin = CSettingBinary.EventSettingDatatoBINForUnit(src, 2);

            bool found = false;
            for (int i = 0; i + 8 <= bin.Length && !found; i++)
            {
                found = BitConverter.ToDouble(bin, i) == 1234.5;
            }
            Assert.True(found);
        }

        [Fact]
        public void ReportUnitFileHasSizedBlock()
        {
            ReportSettingData src = new ReportSettingData();
            src.StrReportName = "RPT01";

            byte[] bin = CSettingBinary.ReportSettingDatatoBINForUnit(src, 2);

            AssertTrailingBlock(bin, 6040);
        }

        [Fact]
        public void ExEventUnitFileEndsWithSizedBatchReadBlocks()
        {
            ExEventSettingData src = new ExEventSettingData();
            src.EventSettingData.StrEventName = "EX01";
            ExEventConditionData condition = new ExEventConditionData();
            condition.EventName = "Door open";
            src.ExEventConditionDataArray[0] = condition;

            byte[] bin = CSettingBinary.ExEventSettingDatatoBINForUnit(src, 6);

            // The file must end with sixteen 23-byte blocks, each opening with its own size,
            // checked from the last one backwards: i = 1 reads at bin.Length - 23 and i = 16 reads
            // at bin.Length - 368.
            for (int i = 1; i <= 16; i++)
            {
                Assert.Equal(23, BitConverter.ToInt32(bin, bin.Length - 23 * i));
            }
            // conditions is where those blocks begin. Before it lie 10000 condition records of 461
            // bytes each, so the first record starts 4,610,000 bytes earlier. That record, the
            // only one filled, must open with 461 and hold 1 at byte 4.
            int conditions = bin.Length - 16 * 23;
            Assert.Equal(1, bin[conditions - 10000 * 461 + 4]);
            Assert.Equal(461, BitConverter.ToInt32(bin, conditions - 10000 * 461));
        }
    }
}
