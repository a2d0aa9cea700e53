/*
 * Tests the process-wide DataManager: its change transaction (StartChange, Commit, Rollback and
 * the Status they set) and its static checks. Each test first calls Fresh, which reinitialises the
 * singleton. Tests that change data open a change, write through the SettingData setter and roll
 * back at the end so nothing reaches the next test. The static checks read the singleton's current
 * data or only their arguments and return a DataManagerCheckResult whose ErrorList holds typed
 * errors.
 */
using System.Collections.Generic;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil.Data.Error;
using Xunit;

namespace HSDL.Tests.P005
{
    /// <summary>
    /// DataManager as 004 uses it: the change transaction and one check per family.
    /// DataManager is a process-wide singleton, so these tests run in one collection.
    /// </summary>
    [Collection("P005 DataManager")]
    public class DataManagerTests
    {
        /// <summary>
        /// Initilize resets the shared singleton, so each test starts from the same state even
        /// though the collection reuses one instance.
        /// </summary>
        private static DataManager Fresh()
        {
            DataManager dataManager = DataManager.GetInstance();
            dataManager.Initilize();
            return dataManager;
        }

        /// <summary>
        /// The entry is written back through the SettingData setter. WritesOutsideAChangeAreNotKept
        /// shows that such a write sticks only inside an open change.
        /// </summary>
        private static void SetLoggingName(DataManager dataManager, int index, string name)
        {
            SettingData settingData = dataManager.SettingData;
            LoggingSettingData logging = new LoggingSettingData();
            logging.StrLoggingName = name;
            settingData.LoggingSettingDataArray[index] = logging;
            dataManager.SettingData = settingData;
        }

        [Fact]
        public void CommitKeepsTheChangeAndRollbackRestores()
        {
            DataManager dataManager = Fresh();
            Assert.Equal(DataManagerStatusType.Confirmed, dataManager.Status);

            dataManager.StartChange();
            // StartChange moves Status from Confirmed to Changing until Commit or Rollback.
            Assert.Equal(DataManagerStatusType.Changing, dataManager.Status);
            SetLoggingName(dataManager, 0, "Kept");
            dataManager.Commit();
            Assert.Equal(DataManagerStatusType.Confirmed, dataManager.Status);
            Assert.Equal("Kept", dataManager.SettingData.LoggingSettingDataArray[0].StrLoggingName);

            dataManager.StartChange();
            SetLoggingName(dataManager, 0, "Dropped");
            Assert.Equal("Dropped", dataManager.SettingData.LoggingSettingDataArray[0].StrLoggingName);
            // Rollback goes back to the state of the last Commit, so "Dropped" is replaced by
            // "Kept".
            dataManager.Rollback();
            Assert.Equal(DataManagerStatusType.Confirmed, dataManager.Status);
            Assert.Equal("Kept", dataManager.SettingData.LoggingSettingDataArray[0].StrLoggingName);
        }

        [Fact]
        public void NestedCommitOnlyLandsWithTheOuterCommit()
        {
            DataManager dataManager = Fresh();
            dataManager.StartChange();
            dataManager.StartChange();
            SetLoggingName(dataManager, 0, "Inner");
            dataManager.Commit();
            // With two StartChange calls, one Commit leaves the change open. The Rollback then
            // also discards what the inner Commit kept, and slot 0 is back to its initial null.
            Assert.Equal(DataManagerStatusType.Changing, dataManager.Status);
            dataManager.Rollback();
            Assert.Null(dataManager.SettingData.LoggingSettingDataArray[0]);
        }

        [Fact]
        public void WritesOutsideAChangeAreNotKept()
        {
            DataManager dataManager = Fresh();
            dataManager.SettingData.StrComment = "lost";
            SettingData settingData = dataManager.SettingData;
            settingData.StrComment = "also lost";
            dataManager.SettingData = settingData;
            // Neither a change to the object returned by the getter nor a write through the setter
            // is kept while no change is open.
            Assert.NotEqual("also lost", dataManager.SettingData.StrComment);
            Assert.NotEqual("lost", dataManager.SettingData.StrComment);
        }

        [Fact]
        public void DuplicateSettingNameIsRejected()
        {
            DataManager dataManager = Fresh();
            dataManager.StartChange();
            SetLoggingName(dataManager, 0, "Line1");
            SetLoggingName(dataManager, 1, "Line2");
            // The names in use are distinct, and "Line3" is unused, so neither check reports an
            // error. "Line2" matches slot 1, so the next check does.
            Assert.False(DataManager.CheckSettingNameDuplicate(SettingType.Logging).IsError);
            Assert.False(DataManager.CheckSettingNameDuplicate(SettingType.Logging, "Line3").IsError);

            DataManagerCheckResult result = DataManager.CheckSettingNameDuplicate(SettingType.Logging, "Line2");
            Assert.True(result.IsError);
            Assert.IsType<SettingNameDuplicateCheckError>(result.ErrorList[0]);
            Assert.False(string.IsNullOrEmpty(result.ErrorList[0].ErrorTitle));
            // Rolls back so the two names do not reach later tests in the collection.
            dataManager.Rollback();
        }

        [Fact]
        public void DevicePastItsEndIsRejected()
        {
            Fresh();
            string deviceEnd;
            DataManagerCheckResult ok = DataManager.CheckDeviceEnd("D100", DataType.Int, 1, 10, 0, out deviceEnd);
            Assert.False(ok.IsError);
            // From D100 with these arguments the end is D109, ten devices from 100 to 109.
            Assert.Equal("D109", deviceEnd);

            // A DInt takes two devices, so D4910078 ends at D4910079. Starting at D4910079 its
            // second word would go past that, and the check rejects it.
            Assert.False(DataManager.CheckDeviceEnd("D4910078", DataType.DInt, 1, 1, 0, out deviceEnd).IsError);
            Assert.Equal("D4910079", deviceEnd);
            DataManagerCheckResult bad = DataManager.CheckDeviceEnd("D4910079", DataType.DInt, 1, 1, 0, out deviceEnd);
            Assert.IsType<DeviceCheckError>(bad.ErrorList[0]);
        }

        [Fact]
        public void BadIpAddressIsRejected()
        {
            uint value;
            Assert.False(DataManager.CheckIpAddress("192.168.3.3", out value).IsError);
            // Each octet becomes one byte with the first in the high byte: 192=C0, 168=A8, 3=03,
            // 3=03.
            Assert.Equal(0xC0A80303u, value);

            // Three parts give a format error, and 300, above 255, gives a range error.
            Assert.IsType<IpAddressFormatError>(DataManager.CheckIpAddress("192.168.3", out value).ErrorList[0]);
            Assert.IsType<AddressRangeError>(DataManager.CheckIpAddress("192.168.300.3", out value).ErrorList[0]);
        }

        [Fact]
        public void SaveFileNameFormatNeedsQuotedText()
        {
            // Literal text must be in double quotes, while YYYYMMDD and <DATA1> may stand outside
            // them. Unquoted text gives QuotationRequired, and an unclosed quote gives
            // QuotationConsistency.
            Assert.False(DataManager.CheckSaveFileNameFormat("\"LOG_\"YYYYMMDD<DATA1>").IsError);
            Assert.IsType<SaveFileNameFormatCheckQuotationRequiredError>(DataManager.CheckSaveFileNameFormat("LOG_YYYY").ErrorList[0]);
            Assert.IsType<SaveFileNameFormatCheckQuotationConsistencyError>(DataManager.CheckSaveFileNameFormat("\"LOG_YYYY").ErrorList[0]);
        }

        [Fact]
        public void ContinuousDevicesMustFollowOn()
        {
            DataManager dataManager = Fresh();
            dataManager.StartChange();
            SettingData settingData = dataManager.SettingData;
            LoggingSettingData logging = new LoggingSettingData();
            // D102 is missing, so the INT devices at indexes 1 and 2 do not follow on.
            string[] devices = { "D100", "D101", "D103" };
            for (int i = 0; i < devices.Length; i++)
            {
                DeviceData deviceData = new DeviceData();
                deviceData.DeviceDataType = DeviceDataType.Logging;
                deviceData.StrDeviceStart = devices[i];
                deviceData.DataType = DataType.Int;
                deviceData.ISize = 1;
                logging.DeviceDataArray[i] = deviceData;
                // Logging slot i refers to device entry i.
                logging.LoggingDeviceData.IDeviceDataIndexArray[i] = i;
            }
            settingData.LoggingSettingDataArray[0] = logging;
            dataManager.SettingData = settingData;

            DataManagerCheckResult result = DataManager.CheckDeviceContinuous(SettingType.Logging, 0);
            DeviceContinuousCheckNotContinuousError error = Assert.IsType<DeviceContinuousCheckNotContinuousError>(Assert.Single(result.ErrorList));
            Assert.Equal(1, error.Index1);
            // The one error names the pair of indexes where the run breaks, D101 at 1 and D103 at
            // 2.
            Assert.Equal(2, error.Index2);
            dataManager.Rollback();
        }

        [Fact]
        public void ReplacingDevicesRenumbersTheExEventSaveCondition()
        {
            DataManager dataManager = Fresh();
            dataManager.StartChange();
            SettingData settingData = dataManager.SettingData;
            ExEventSettingData exEvent = new ExEventSettingData();
            EventSaveData save = exEvent.EventSettingData.EventSaveData;
            save.BFileChangeCondition = true;
            save.SimpleConditionData = new TriggerConditionCompareData();
            save.SimpleConditionData.ConditionData.CompareType = CompareType.Compare;
            // The save condition refers to device index 2, and the map {2 → 0} below must rewrite
            // it to 0.
            save.SimpleConditionData.ConditionData.IDeviceDataIndex = 2;
            settingData.ExEventSettingDataArray[0] = exEvent;
            dataManager.SettingData = settingData;

            DataManager.ReplaceDeviceDataIndex(SettingType.ExEvent, 0, new Dictionary<int, int> { { 2, 0 } });

            Assert.Equal(0, dataManager.SettingData.ExEventSettingDataArray[0].EventSettingData.EventSaveData.SimpleConditionData.ConditionData.IDeviceDataIndex);
            dataManager.Rollback();
        }
    }
}
