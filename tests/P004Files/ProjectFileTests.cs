/*
 * Builds sample projects and checks project files through SettingFileBinOut, without the main
 * window. Sample and ExEventSample build SettingData graphs. Save writes one through the shared
 * DataManager and resets it afterwards. AssertSame compares two graphs property by property, so a
 * file read back can be checked against a freshly built sample. OpenError writes given bytes to a
 * file and returns the title of the first error ProjectFileOpen raises. The tests cover the
 * extended-event flag of AppBaseManager and a changed model or version in the header.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtilBase;
using Xunit;

namespace HSDL.Tests.P004Files
{
    /// <summary>Project files (.dlp) as BaseForm's File menu saves and opens them through SettingFileBinOut.</summary>
    [Collection("P005 DataManager")]
    public class ProjectFileTests
    {
        /// <summary>A project with a setting in every area.</summary>
        internal static SettingData Sample(string name)
        {
            // Each call builds new objects, so a caller can change one sample and still compare it
            // with another built from the same name.
            SettingData s = new SettingData();
            s.StrComment = "project " + name;
            s.SystemSettingData.NetworkData.StrHostName = "logger1";
            s.SystemSettingData.FtpDataArray[1] = new FtpData { StrFtpServerName = "ftp.local", StrLoginUserName = "user", StrDirectry = "/data" };
            // The name prefixes every item. For "M" this gives MLOG, MEVT and MRPT, which other
            // tests rely on, for example "DLOG" and "SLOG" in the import tests.
            LoggingSettingData logging = new LoggingSettingData { StrLoggingName = name + "LOG" };
            logging.LoggingSaveData.StrFileName = name + "LOG";
            logging.DeviceDataArray[0] = new DeviceData { StrDataName = "Temp", StrDeviceStart = "D100", DataType = DataType.Int, DeviceDataType = DeviceDataType.Logging };
            // Slot 0 of the logged-device list points at DeviceDataArray[0], the "Temp" device.
            logging.LoggingDeviceData.IDeviceDataIndexArray[0] = 0; // the device is logged
            logging.LoggingCsvData.StrDateFormat = "YYYY/MM/DD hh:mm:ss"; // 収集間隔(秒)に合う日時書式
            s.LoggingSettingDataArray[0] = logging;
            EventSettingData ev = new EventSettingData { StrEventName = name + "EVT" };
            ev.EventSaveData.StrFileName = name + "EVT";
            ev.DeviceDataArray[0] = new DeviceData { StrDataName = "Alarm", StrDeviceStart = "M10", DataType = DataType.Bit, DeviceDataType = DeviceDataType.Event };
            ev.DeviceDataArray[0].LabelRelationData = new LabelRelationData { LabelRelationType = LabelRelationType.Label, StrLabelName = "Alarm" }; // a label link is kept too
            ev.EventCsvData.StrDateFormat = "YYYY/MM/DD hh:mm:ss";
            s.EventSettingDataArray[2] = ev;
            ReportSettingData report = new ReportSettingData { StrReportName = name + "RPT" };
            report.ReportSaveData.StrFileName = name + "RPT";
            report.DeviceDataArray[1] = new DeviceData { StrDataName = "Flow", StrDeviceStart = "D200", DataType = DataType.DInt, DeviceDataType = DeviceDataType.Now };
            // The trigger compares device 1, "Flow" in DeviceDataArray[1], against the constant 50
            // with greater-than-or-equal.
            ConditionData trigger = new ConditionData { CompareType = CompareType.Compare, IDeviceDataIndex = 1, CompareConditionType = CompareConditionType.GreaterThanOrEqual, CompareTargetType = CompareTargetType.Constant, StrValue = "50" };
            report.ReportTriggerData.SimpleConditionData = new TriggerConditionCompareData { TriggerConditionType = TriggerConditionType.Device, ConditionData = trigger };
            s.ReportSettingDataArray[0] = report;
            return s;
        }

        /// <summary>
        /// Compares two object graphs recursively, using the expected side's type at every level.
        /// The path argument grows as it descends, for example
        /// SettingData.LoggingSettingDataArray[0].StrLoggingName, so a failure names the differing
        /// member.
        /// </summary>
        internal static void AssertSame(object expected, object actual, string path)
        {
            // Two nulls are equal; one null against a value fails with both shown.
            if (expected == null || actual == null)
            {
                Assert.True(expected == null && actual == null, path + ": " + expected + " <> " + actual);
                return;
            }
            Type type = expected.GetType();
            // Leaves are compared with Equals. Decimal is not a primitive type, so it is listed
            // separately alongside string and enums.
            if (type.IsPrimitive || type.IsEnum || expected is string || expected is decimal)
            {
                Assert.True(expected.Equals(actual), path + ": " + expected + " <> " + actual);
                return;
            }
            // Arrays implement IList, so they are compared by count and then element by element.
            // If actual is not an IList, the cast throws instead of failing the assertion.
            if (expected is IList)
            {
                IList e = (IList)expected, a = (IList)actual;
                Assert.True(e.Count == a.Count, path + ".Count");
                for (int i = 0; i < e.Count; i++) AssertSame(e[i], a[i], path + "[" + i + "]");
                return;
            }
            // Any other object is compared through its public instance properties that are
            // readable, writable and not indexers. Fields and read-only properties are not
            // compared.
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.GetIndexParameters().Length == 0 && p.CanRead && p.CanWrite)
                    AssertSame(p.GetValue(expected), p.GetValue(actual), path + "." + p.Name);
        }

        /// <summary>Saves the settings as a project file, as File > Save does.</summary>
        internal static void Save(SettingData settings, string path)
        {
            // Initilize first so nothing from before is saved. StartChange and Commit surround the
            // replacement, and ProjectFileSave writes what DataManager then holds.
            DataManager dm = DataManager.GetInstance();
            dm.Initilize();
            dm.StartChange();
            dm.SettingData = settings;
            dm.Commit();
            SettingFileBinOut.GetInstance().ProjectFileSave(path);
            // Resets again, so a Save call leaves the shared DataManager empty for whatever runs
            // next.
            dm.Initilize();
        }

        /// <summary>An extended-event project (the unit's extended event mode).</summary>
        internal static SettingData ExEventSample()
        {
            SettingData s = new SettingData();
            // BExEventMode marks the project as extended-event, which is what the open checks
            // against the AppBaseManager flag.
            s.SystemSettingData.OperationModeData.BExEventMode = true;
            ExEventSettingData ex = new ExEventSettingData();
            ex.EventSettingData.StrEventName = "EX01";
            ex.EventSettingData.EventSaveData.StrFileName = "EX01";
            ex.EventSettingData.EventCsvData.StrDateFormat = "YYYY/MM/DD hh:mm:ss";
            ex.EventSettingData.EventCsvData.BDateFormat = true;
            ExEventConditionData condition = new ExEventConditionData { EventName = "Door open" };
            condition.MonitoringData1.DeviceData.StrDeviceStart = "X10";
            condition.MonitoringData1.DeviceData.DataType = DataType.Bit;
            condition.MonitoringData2.DeviceData.StrDeviceStart = "X11";
            condition.MonitoringData2.DeviceData.DataType = DataType.Bit;
            // The condition goes into slot 5 of the first extended event, with two bit devices X10
            // and X11 to monitor.
            ex.ExEventConditionDataArray[5] = condition;
            s.ExEventSettingDataArray[0] = ex;
            return s;
        }

        [Fact]
        public void ExEventProjectOpensOnlyWhenTheRegistryFlagIsOn()
        {
            string path = Path.Combine(Path.GetTempPath(), "p004files-ex.dlp");
            Save(ExEventSample(), path);
            AppBaseManager app = AppBaseManager.GetInstance();
            try
            {
                // With the flag off, opening must throw with the extended-event mode message and
                // load nothing.
                app.IsExEventEnabled = false;
                Assert.Equal(FileMenuTests.Text("OpenProjectExEventModeErrorMessage"), OpenError(File.ReadAllBytes(path)));
                Assert.Null(DataManager.GetInstance().SettingData.ExEventSettingDataArray[0]);
                // The same file opens once the flag is on, and reads back equal to a fresh
                // ExEventSample.
                app.IsExEventEnabled = true;
                SettingFileBinOut.GetInstance().ProjectFileOpen(path);
                AssertSame(ExEventSample(), DataManager.GetInstance().SettingData, "SettingData");
            }
            finally
            {
                // The flag lives in a shared singleton, so it is put back off even when an
                // assertion failed.
                app.IsExEventEnabled = false;
                DataManager.GetInstance().Initilize();
            }
        }

        /// <summary>The message of the error that opening the file throws; the project open before stays.</summary>
        private static string OpenError(byte[] file)
        {
            // The bytes go to their own file, so the project saved under another name is not
            // touched.
            string path = Path.Combine(Path.GetTempPath(), "p004files-bad.dlp");
            File.WriteAllBytes(path, file);
            // ThrowsAny accepts AppException and any subclass; no exception, or another type,
            // fails the test here.
            AppException ex = Assert.ThrowsAny<AppException>(() => SettingFileBinOut.GetInstance().ProjectFileOpen(path));
            // AppException keeps its check result in the private _result field, read by
            // reflection. Only the first entry's title is returned.
            AppCheckResult result = (AppCheckResult)typeof(AppException).GetField("_result", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ex);
            return result.ErrorList[0].ErrorTitle;
        }

        [Fact]
        public void AnotherModelsOrANewerProjectFileIsRefusedWithItsMessage()
        {
            string path = Path.Combine(Path.GetTempPath(), "p004files-a.dlp");
            Save(Sample("A"), path);
            byte[] file = File.ReadAllBytes(path);
            try
            {
                // Each change is made on a fresh clone, so each refused file differs from the
                // saved one in exactly one byte.
                byte[] foreign = (byte[])file.Clone();
                foreign[4 + 7] = (byte)'7'; // header: model name "QD81DL97"
                // A different model name is refused with the checksum message, not a
                // model-specific one.
                Assert.Equal(FileMenuTests.Text("ProjectFileChecksumErrorMessage"), OpenError(foreign));
                byte[] newer = (byte[])file.Clone();
                newer[4 + 18] = 7; // header: setting version 7, newer than this utility reads
                Assert.Equal(FileMenuTests.Text("OpenProjectFileVersionError"), OpenError(newer));
                // Neither refusal loaded anything: slot 0 is still empty from the project that
                // Save left behind.
                Assert.Null(DataManager.GetInstance().SettingData.LoggingSettingDataArray[0]);
            }
            finally
            {
                DataManager.GetInstance().Initilize();
            }
        }
    }
}
