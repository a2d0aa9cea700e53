using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLUtil;
using GalleRex.QD81DL96.HSDLUtil.Data.Common;
using GalleRex.QD81DL96.HSDLUtil.Data.Detail;
using GalleRex.QD81DL96.HSDLUtilBase;
using Microsoft.Win32;
using Xunit;

namespace HSDL.Tests.P004Files
{
    /// <summary>File > Export > CSV (CsvFileExport) and File > Import > CSV (CsvImportUtil.Import), shown when the registry flag is on.</summary>
    [Collection("P005 DataManager")]
    public class CsvTests
    {
        /// <summary>Settings of the areas a CSV folder carries (no FTP server or account: their passwords are not exported).</summary>
        private static SettingData Sample()
        {
            SettingData s = ProjectFileTests.Sample("C");
            s.SystemSettingData.FtpDataArray[1] = null;
            s.LoggingSettingDataArray[0].LoggingCsvData.BDateFormat = true; // the date format is written only when it is set
            // devices as the editors make them: a bit with the default output (CSV), word, double word and real (binary)
            Device(s.LoggingSettingDataArray[0], 1, "M10", DataType.Bit);
            LoggingSettingData binary = s.LoggingSettingDataArray[1] = new LoggingSettingData();
            // save-file and setting names as new settings get them (LoggingControl: the format with the setting's number)
            for (int i = 0; i < 2; i++)
                s.LoggingSettingDataArray[i].StrLoggingName = s.LoggingSettingDataArray[i].LoggingSaveData.StrFileName =
                    string.Format(FileMenuTests.Text("LoggingSaveDataFileNameInitFormat"), i + 1);
            binary.LoggingTypeData.FileTypeData.BCsv = false;
            binary.LoggingTypeData.FileTypeData.BBinary = true;
            Device(binary, 0, "D200", DataType.Word);
            Device(binary, 1, "D300", DataType.DWord);
            Device(binary, 2, "D400", DataType.Real);
            return s;
        }

        private static void Device(LoggingSettingData logging, int i, string device, DataType type)
        {
            DeviceData d = new DeviceData { StrDataName = device, StrDeviceStart = device, DataType = type, DeviceDataType = DeviceDataType.Logging };
            if (logging.LoggingTypeData.FileTypeData.BCsv) DataManager.SetNumberCsvOutputTypeInit(d.OutputTypeData, type); // a binary setting's CSV output is not exported
            else DataManager.SetNumberBinaryOutputTypeInit(d.OutputTypeData, false, type);
            logging.DeviceDataArray[i] = d;
            logging.LoggingDeviceData.IDeviceDataIndexArray[i] = i;
        }

        /// <summary>Answers Mono's folder dialog (its form is the dialog's DialogForm) with the folder.</summary>
        private static void ChooseFolder(Form d, FolderBrowserDialog dialog, string dir)
        {
            dialog.SelectedPath = dir; // as clicking the folder in the dialog's tree sets it
            Ui.All(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void ExportedCsvFolderImportsFromTheMenuToTheSameSettings()
        {
            string dir = Path.Combine(Path.GetTempPath(), "p004files-csv");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            string project = Path.Combine(Path.GetTempPath(), "p004files-csv.dlp");
            ProjectFileTests.Save(Sample(), project);
            const string key = @"SOFTWARE\MELVIRIX\SWnDN-DLUTL\Setting";
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key)) k.SetValue("CsvImportEnabled", 1, RegistryValueKind.DWord);
            AppBaseManager.GetInstance().IsCsvImportEnabled = AppUtil.GetRegistryCsvImportEnabled(); // as Program.Main reads it
            try
            {
                Ui.Run(() => FileMenuTests.WithBaseForm(form =>
                {
                    // Mono's folder dialog shows the same form each time: one Ui a dialog
                    FolderBrowserDialog folders = Ui.Get<FolderBrowserDialog>(form, "folderBrowserDialog1");
                    using (new Ui()) FileMenuTests.Drop(form, project); // answers Excel's state message (the project has a report)
                    using (Ui ui = new Ui().On("DialogForm", d => ChooseFolder(d, folders, dir)))
                    {
                        Ui.Get<ToolStripMenuItem>(form, "ExportCsvFileToolStripMenuItem").PerformClick();
                        Assert.Equal(new[] { FileMenuTests.Text("ExportCompleteMessage") }, ui.Messages);
                        Assert.True(File.Exists(Path.Combine(dir, "CFG_LOG01.csv")));
                    }

                    Ui.Get<ToolStripMenuItem>(form, "menuCreateProject").PerformClick();
                    using (Ui ui = new Ui().On("DialogForm", d => ChooseFolder(d, folders, dir)))
                    {
                        Ui.Get<ToolStripMenuItem>(form, "ImportCsvFileToolStripMenuItem").PerformClick();
                        Assert.Equal(new[] { FileMenuTests.Text("ImportCompleteMessage") }, ui.Messages);
                    }
                    SettingData imported = DataManager.GetInstance().SettingData;
                    ProjectFileTests.AssertSame(Sample().LoggingSettingDataArray, imported.LoggingSettingDataArray, "Logging");
                    foreach (PropertyInfo p in typeof(SystemSettingData).GetProperties().Where(p => p.Name != "MailData")) // e-mail is not imported
                        ProjectFileTests.AssertSame(p.GetValue(Sample().SystemSettingData), p.GetValue(imported.SystemSettingData), p.Name);

                    // a folder that lacks one of the files is refused with the program's message, the project stays
                    File.Delete(Path.Combine(dir, "TIME.csv"));
                    using (Ui ui = new Ui().On("DialogForm", d => ChooseFolder(d, folders, dir)))
                    {
                        Ui.Get<ToolStripMenuItem>(form, "ImportCsvFileToolStripMenuItem").PerformClick();
                        Assert.Equal(new[] { FileMenuTests.Text("PresentProjectOverwritedConfirmationMessage"), FileMenuTests.Text("CsvImportInvalidErrorMessage") }, ui.Messages);
                    }
                    ProjectFileTests.AssertSame(Sample().LoggingSettingDataArray, DataManager.GetInstance().SettingData.LoggingSettingDataArray, "Logging");
                }));
            }
            finally
            {
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key)) k.DeleteValue("CsvImportEnabled", false);
                AppBaseManager.GetInstance().IsCsvImportEnabled = false;
            }
        }

        /// <summary>Exports the settings with CsvFileExport into a new folder and returns the folder.</summary>
        private static string Export(SettingData settings, string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            DataManager dm = DataManager.GetInstance();
            dm.Initilize();
            dm.StartChange();
            dm.SettingData = settings;
            dm.Commit();
            new CsvFileExport(null, dir).ExportMain();
            dm.Initilize();
            return dir;
        }

        /// <summary>CsvImportUtil.Import of the folder: its return code and the settings read.</summary>
        private static string Import(string dir, out SettingData imported)
        {
            object[] args = { dir, null };
            object result = typeof(CsvFileExport).Assembly.GetType("GalleRex.QD81DL96.HSDLUtil.ComLib.CsvImportUtil")
                .GetMethod("Import", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            imported = args[1] == null ? null : ((ProjectFileData)args[1]).SettingData;
            return result.GetType().GetProperty("ReturnCode").GetValue(result).ToString();
        }

        /// <summary>A trigger logging whose trigger is a device's value change (DATACHANGE in the CSV).</summary>
        private static SettingData ValueChangedTriggerSample()
        {
            SettingData s = Sample();
            LoggingSettingData logging = s.LoggingSettingDataArray[0];
            logging.LoggingTypeData.LoggingType = LoggingType.Trigger;
            logging.LoggingTriggerData.SimpleConditionData = new TriggerConditionCompareData
            {
                TriggerConditionType = TriggerConditionType.Device,
                ConditionData = new ConditionData { CompareType = CompareType.ValueChanged, IDeviceDataValueChangedIndex = 0 }
            };
            return s;
        }

        /// <summary>Exports the sample's settings as CSV, imports the folder and compares the logging settings with a
        /// fresh sample.</summary>
        private static void AssertLoggingImportedAsExported(Func<SettingData> sample, string name)
        {
            string dir = Export(sample(), name);
            try
            {
                SettingData imported;
                Assert.Equal("OK", Import(dir, out imported));
                ProjectFileTests.AssertSame(sample().LoggingSettingDataArray, imported.LoggingSettingDataArray, "Logging");
            }
            finally
            {
                DataManager.GetInstance().Initilize();
            }
        }

        [Fact]
        public void ValueChangedTriggerExportedAsCsvImportsToTheSameSettings()
        {
            AssertLoggingImportedAsExported(ValueChangedTriggerSample, "p004files-trgcsv");
        }

        /// <summary>A trigger logging whose trigger combines two device compares with AND (TRGCOMPTYPE AND).</summary>
        private static SettingData AndTriggerSample()
        {
            SettingData s = Sample();
            s.LoggingSettingDataArray[0].LoggingTypeData.LoggingType = LoggingType.Trigger;
            LoggingTriggerData trigger = s.LoggingSettingDataArray[0].LoggingTriggerData;
            trigger.BComplex = true;
            trigger.CombinationType = CombinationType.And;
            for (int i = 0; i < 2; i++)
                trigger.ConditionCompareDataArray[i] = new TriggerConditionCompareData { TriggerConditionType = TriggerConditionType.Device,
                    ConditionData = new ConditionData { CompareType = CompareType.Compare, IDeviceDataIndex = 0, CompareConditionType = CompareConditionType.GreaterThan, CompareTargetType = CompareTargetType.Constant, StrValue = "5" } };
            return s;
        }

        [Fact]
        public void AndTriggerExportedAsCsvImportsAsAnd()
        {
            AssertLoggingImportedAsExported(AndTriggerSample, "p004files-andcsv");
        }

        /// <summary>An access CPU that imports comments from a GX Works2 (Gd2) project keeps that project's path.</summary>
        [Fact]
        public void Gd2CommentPathExportedAsCsvImportsToTheSameSettings()
        {
            SettingData s = Sample();
            AccessCpuLabelRelationData relation = s.SystemSettingData.AccessCpuDataArray[0].AccessCpuLabelRelationData;
            relation.BComment = true;
            relation.StrCommentGd2ProjectPath = "/tmp/line1.gxw";
            string dir = Export(s, "p004files-gd2csv");
            try
            {
                SettingData imported;
                Assert.Equal("OK", Import(dir, out imported));
                Assert.Equal("/tmp/line1.gxw", imported.SystemSettingData.AccessCpuDataArray[0].AccessCpuLabelRelationData.StrCommentGd2ProjectPath);
            }
            finally
            {
                DataManager.GetInstance().Initilize();
            }
        }

        /// <summary>A CSV file saved by another program: its last field quoted and no line end after it.</summary>
        [Fact]
        public void CsvFileEndingInAQuotedFieldImportsToTheSameSettings()
        {
            string dir = Export(Sample(), "p004files-quotedcsv");
            try
            {
                string path = Path.Combine(dir, "NETWORK.csv");
                string text = File.ReadAllText(path).TrimEnd('\r', '\n');
                int last = text.LastIndexOf(',') + 1;
                File.WriteAllText(path, text.Substring(0, last) + "\"" + text.Substring(last) + "\"");
                SettingData imported;
                Assert.Equal("OK", Import(dir, out imported));
                ProjectFileTests.AssertSame(Sample().SystemSettingData.NetworkData, imported.SystemSettingData.NetworkData, "NetworkData");
            }
            finally
            {
                DataManager.GetInstance().Initilize();
            }
        }

        /// <summary>An extended-event project (the unit's extended event mode) through the same export and CsvImportUtil.Import.</summary>
        [Fact]
        public void ExEventProjectExportedAsCsvImportsToTheSameSettings()
        {
            AppBaseManager.GetInstance().IsExEventEnabled = true;
            try
            {
                string dir = Export(ProjectFileTests.ExEventSample(), "p004files-excsv");
                Assert.True(File.Exists(Path.Combine(dir, "CFG_EXEVT01.csv")) && File.Exists(Path.Combine(dir, "OPERATIONMODE.csv")));
                SettingData imported;
                Assert.Equal("OK", Import(dir, out imported));
                ProjectFileTests.AssertSame(ProjectFileTests.ExEventSample().ExEventSettingDataArray, imported.ExEventSettingDataArray, "ExEvent");
                Assert.True(imported.SystemSettingData.OperationModeData.BExEventMode);
            }
            finally
            {
                AppBaseManager.GetInstance().IsExEventEnabled = false;
                DataManager.GetInstance().Initilize();
            }
        }
    }
}
