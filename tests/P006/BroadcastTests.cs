using System.IO;
using System.Net;
using GalleRex.HsDataLoggerUnit;
using Xunit;

namespace HSDL.Tests.P006
{
    // Unit search (UnitLookupClient) and Ethernet-direct mode (EtherCommunicator) broadcast to 255.255.255.255:
    // the PC side runs in a test-made network namespace, the unit stand-in in its peer namespace.
    [Collection("P006 unit stand-in")]
    public class BroadcastTests
    {
        [Fact]
        public void LookupFindsTheUnitAndConfirmsIt()
        {
            using (NetnsPair net = new NetnsPair())
            using (new UnitStandInProcess(NetnsPair.Unit, "--bind", "0.0.0.0", "--name", "LOGGER1", "--comment", "line2"))
            {
                net.RunInPc(() =>
                {
                    // The client is created inside the lambda so that its sockets are made in the
                    // pc namespace.
                    using (UnitLookupClient lookup = new UnitLookupClient())
                    {
                        lookup.Open();
                        UnitLookupInfo[] found = lookup.Lookup();
                        UnitLookupInfo unit = Assert.Single(found);
                        Assert.Equal(IPAddress.Parse("10.206.0.2"), unit.IPAddress);
                        Assert.Equal("LOGGER1", unit.HostName);
                        Assert.Equal("line2", unit.Comment);
                        lookup.Confirm(unit);
                        lookup.Close();
                    }
                });
            }
        }

        [Fact]
        public void EtherDirectConnectListsFilesAndDisconnects()
        {
            using (NetnsPair net = new NetnsPair())
            using (UnitStandInProcess unit = new UnitStandInProcess(NetnsPair.Unit, "--bind", "0.0.0.0"))
            {
                File.WriteAllBytes(Path.Combine(unit.CfDir, "D.BIN"), new byte[5000]);
                net.RunInPc(() =>
                {
                    using (UnitManageClient client = new UnitManageClient(UnitConnectType.ETHER_DIRECT))
                    {
                        client.LookupTimeout = 400;
                        client.ConnectTimeout = 5000;
                        client.Connect(null, null);
                        UnitFileInfo info = Assert.Single(client.GetFileList("/CF", false));
                        Assert.Equal("D.BIN", info.Name);
                        Assert.Equal(5000, client.GetFile("/CF/D.BIN", false).Length);
                        client.Disconnect();
                    }
                });
            }
        }
    }
}
