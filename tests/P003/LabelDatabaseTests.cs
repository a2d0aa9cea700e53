using System.Collections;
using System.IO;
using GalleRex.QD81DL96.HSDLLabel;
using Xunit;

namespace HSDL.Tests.P003
{
    // CHSDLDZClientManager called as LabelManager calls it, on a project file of the label database stand-in.
    public class LabelDatabaseTests
    {
        private static string WriteProject(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "p003-" + Path.GetRandomFileName() + ".gxw");
            File.WriteAllText(path, text);
            return path;
        }

        private static ArrayList ReadLabels(CHSDLDZClientManager manager, string path)
        {
            Assert.True(manager.OpenWorkspace(path));
            LabelDZClientProjectData project = (LabelDZClientProjectData)manager.GetProjectDataList()[0];
            Assert.True(manager.OpenProject(project.GetStrProjectName()));
            return manager.GetGlobalVariableDataList();
        }

        [Fact]
        public void ImportLabelReadsProjectAndGlobalLabels()
        {
            string path = WriteProject("PROJECT\tLine1\tQ06UDEH\tPress line\nLABEL\tSpeed\tWord[Signed]\tD100\nLABEL\tRun\tBit\tM0\n");
            CHSDLDZClientManager manager = new CHSDLDZClientManager();
            Assert.True(manager.Initialize());

            Assert.True(manager.OpenWorkspace(path));
            ArrayList projects = manager.GetProjectDataList();
            LabelDZClientProjectData project = (LabelDZClientProjectData)Assert.Single(projects);
            Assert.Equal("Q06UDEH", project.GetStrCPUTypeName());
            Assert.Equal("Press line", project.GetStrTitle());
            Assert.True(manager.OpenProject("Line1"));
            ArrayList labels = manager.GetGlobalVariableDataList();

            Assert.Equal(2, labels.Count);
            LabelDZClientGlobalVariableData speed = (LabelDZClientGlobalVariableData)labels[0];
            Assert.Equal("Speed", speed.GetStrName());
            LabelDZClientGlobalVariableElementData element = (LabelDZClientGlobalVariableElementData)Assert.Single(speed.GetLabelDZClientGlobalVariableElementDataList());
            Assert.Equal("Word[Signed]", element.GetStrDataType());
            Assert.Equal("D100", element.GetStrMelsecDeviceName());
            manager.Terminate();
            File.Delete(path);
        }

        [Fact]
        public void UpdateLabelReadsTheChangedFile()
        {
            string path = WriteProject("LABEL\tSpeed\tWord[Signed]\tD100\n");
            CHSDLDZClientManager manager = new CHSDLDZClientManager();
            manager.Initialize();
            ReadLabels(manager, path);

            File.WriteAllText(path, "LABEL\tSpeed\tDouble Word[Signed]\tD200\n");
            ArrayList labels = ReadLabels(manager, path);

            LabelDZClientGlobalVariableData speed = (LabelDZClientGlobalVariableData)Assert.Single(labels);
            LabelDZClientGlobalVariableElementData element = (LabelDZClientGlobalVariableElementData)speed.GetLabelDZClientGlobalVariableElementDataList()[0];
            Assert.Equal("D200", element.GetStrMelsecDeviceName());
            Assert.Equal("Double Word[Signed]", element.GetStrDataType());
            manager.Terminate();
            File.Delete(path);
        }

        [Fact]
        public void ImportCommentReadsCommentsOfTheDeviceRanges()
        {
            string path = WriteProject("PROJECT\tLine1\tQ06UDEH\t\nCOMMENT\tX1F\tStart switch\nCOMMENT\tx1a\tStop switch\nCOMMENT\tX20\tNext\nCOMMENT\tD100\tSpeed\nCOMMENT\tDX10\tOther\n");
            CHSDLDZClientManager manager = new CHSDLDZClientManager();
            manager.Initialize();
            manager.OpenWorkspace(path);
            manager.OpenProject("Line1");
            ArrayList ranges = new ArrayList();
            ranges.Add(new DeviceInfoData("X10", 16, 16));
            ranges.Add(new DeviceInfoData("D100", 10, 1));

            ArrayList comments = manager.GetDeviceCommentDataList(ranges);

            Assert.Equal(3, comments.Count);
            Assert.Equal("X1A", ((LabelDZClientDeviceCommentData)comments[0]).GetStrDevice());
            Assert.Equal("Start switch", ((LabelDZClientDeviceCommentData)comments[1]).GetStrComment());
            Assert.Equal("D100", ((LabelDZClientDeviceCommentData)comments[2]).GetStrDevice());
            manager.Terminate();
            File.Delete(path);
        }

        [Fact]
        public void OpenWorkspaceFailsOnMissingPathUnreadableFileOrBeforeInitialize()
        {
            string path = WriteProject("LABEL\tSpeed\tWord[Signed]\tD100\n");
            CHSDLDZClientManager manager = new CHSDLDZClientManager();
            Assert.False(manager.OpenWorkspace(path));

            manager.Initialize();
            Assert.False(manager.OpenWorkspace(path + ".missing"));
            File.WriteAllText(path, "not a project\n");
            Assert.False(manager.OpenWorkspace(path));
            Assert.Empty(manager.GetProjectDataList());
            manager.Terminate();
            File.Delete(path);
        }
    }
}
