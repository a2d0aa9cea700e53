/*
 * Builds ex-event condition inputs, lets DataManager split them into batch and random read lists,
 * then asks for each device index how that device is read. A second test checks which devices are
 * accepted as a file-name device. Sharing the "P005 DataManager" collection keeps these tests from
 * running at the same time as the others in it.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using Xunit;

namespace HSDL.Tests.P005
{
    /// <summary>
    /// Ex-event condition devices as 004 writes them into the project file:
    /// close word devices are read in one batch, the rest at random, repeats refer to their first use.
    /// </summary>
    [Collection("P005 DataManager")]
    public class ExEventDeviceTests
    {
        [Fact]
        public void ConditionDevicesAreSplitIntoBatchAndRandomReads()
        {
            string[] devices = { "D100", "M0", "D105", "M0" };
            List<ExDeviceInfo> infoList = new List<ExDeviceInfo>();
            List<ExEventConditionInfo> conditionList = new List<ExEventConditionInfo>();
            for (int i = 0; i < devices.Length; i++)
            {
                infoList.Add(DataManager.GetExDeviceInfo(devices[i], ExEventDeviceType.Monitoring));
                // Index i/2 and the alternating type give D100 (0, Condition1), M0 (0,
                // Condition2), D105 (1, Condition1) and M0 (1, Condition2), so index 3 is the
                // second M0.
                conditionList.Add(new ExEventConditionInfo((short)(i / 2), i % 2 == 0 ? ExEventMonitoringConditionType.Condition1 : ExEventMonitoringConditionType.Condition2));
            }

            List<ExEventConditionDeviceBatchReadData> batchList;
            List<ExEventConditionDeviceRandomReadData> randomList;
            DataManager.GetExEventBatchInfoList(infoList, conditionList, out batchList, out randomList);

            Assert.Single(batchList);
            Assert.Equal("D100", batchList[0].ExDeviceInfo.DeviceHead);
            // D100 and D105 share one batch headed by D100 that spans D100 to D105: 105 - 100 + 1
            // = 6 words. The random list holds M0 once, so the repeat was not added again.
            Assert.Equal(6, batchList[0].Count);
            Assert.Single(randomList);
            Assert.Single(randomList[0].ExDeviceInfoList);

            ExEventConditionDeviceReadTypeData d105 = DataManager.GetExEventDeviceTypeData(2, infoList, conditionList, batchList, randomList);
            Assert.Equal(MonitoringDeviceReadType.Batch, d105.MonitoringDeviceReadType);
            // The offset is D105's distance from the batch head, 105 - 100 = 5.
            Assert.Equal(5, d105.BatchReadDeviceOffset);

            Assert.Equal(MonitoringDeviceReadType.Random, DataManager.GetExEventDeviceTypeData(1, infoList, conditionList, batchList, randomList).MonitoringDeviceReadType);
            ExEventConditionDeviceReadTypeData repeat = DataManager.GetExEventDeviceTypeData(3, infoList, conditionList, batchList, randomList);
            Assert.Equal(MonitoringDeviceReadType.RandomDuplicate, repeat.MonitoringDeviceReadType);
            // The repeat points back to the first M0, at index 1, which has condition index 0 and
            // type Condition2.
            Assert.Equal(0, repeat.RandomReadGroupReferenceIndex);
            Assert.Equal(ExEventMonitoringConditionType.Condition2, repeat.RandomReadGroupReferenceType);
        }

        [Fact]
        public void FileNameDeviceMustBeAWordDevice()
        {
            ExDeviceInfo info;
            Assert.False(DataManager.CheckExDevice("W1F", 1, ExEventDeviceType.FileName, out info).IsError);
            // W1F is accepted and its number is read as hexadecimal, while M0 is rejected for the
            // same device type.
            Assert.Equal(ExNumberType.Hex, info.DeviceNoType);
            Assert.True(DataManager.CheckExDevice("M0", 1, ExEventDeviceType.FileName, out info).IsError);
        }
    }
}
