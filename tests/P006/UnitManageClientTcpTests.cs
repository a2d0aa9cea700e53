using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using GalleRex.HsDataLoggerUnit;
using Xunit;

namespace HSDL.Tests.P006
{
    // UnitManageClient in IP-address mode (TcpCommunicator) against the unit stand-in on 127.0.0.1.
    [Collection("P006 unit stand-in")]
    public class UnitManageClientTcpTests
    {
        private static UnitManageClient Connect(string password)
        {
            UnitManageClient client = new UnitManageClient(UnitConnectType.IP_ADDRESS, IPAddress.Loopback);
            client.ConnectTimeout = 5000;
            client.Timeout = 10000;
            client.Connect(null, password);
            return client;
        }

        [Fact]
        public void ConnectAndExecRequestGetsProductInfo()
        {
            using (new UnitStandInProcess(null, "--password", "pw"))
            using (UnitManageClient client = Connect("pw"))
            {
                byte[] rsp = new byte[256];
                int rspLen;
                ushort code = client.ExecRequest(0x0901, new byte[256], 256, rsp, out rspLen);
                Assert.Equal(0x0901, code);                          // SettingValidate checks the echoed code
                // The response is 46 bytes long: the last field read, the setting version at
                // offset 42, takes four bytes and ends at 42 + 4 = 46.
                Assert.Equal(46, rspLen);
                Assert.Equal(0, BitConverter.ToUInt16(rsp, 0));      // completion code
                Assert.Equal(1u, BitConverter.ToUInt32(rsp, 38));    // unit version, as 004 reads it
                Assert.Equal(6u, BitConverter.ToUInt32(rsp, 42));    // unit setting version
                client.Disconnect();
            }
        }

        [Fact]
        public void PutListGetAndDeleteFile()
        {
            // Byte i holds (i * 7) mod 256, so the content varies and the equality checks compare
            // it byte for byte across packet boundaries.
            byte[] data = Enumerable.Range(0, 20000).Select(i => (byte)(i * 7)).ToArray();   // more than one packet
            using (UnitStandInProcess unit = new UnitStandInProcess(null))
            using (UnitManageClient client = Connect(null))
            {
                client.MakeDir("/CF/SYSTEM", true);
                client.PutFile("/CF/SYSTEM/A.BIN", data, data.Length, false, true);
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(unit.CfDir, "SYSTEM", "A.BIN")));

                UnitFileInfo info = Assert.Single(client.GetFileList("/CF/SYSTEM", true));
                Assert.Equal("A.BIN", info.Name);
                Assert.Equal(data.Length, info.Length);
                // The first entry of the root listing is the SYSTEM folder made above, and only
                // its DIRECTORY bit is compared.
                Assert.Equal(UnitFileAttributes.DIRECTORY, client.GetFileList("/CF/", true)[0].Attributes & UnitFileAttributes.DIRECTORY);

                Assert.Equal(data, client.GetFile("/CF/SYSTEM/A.BIN", true));

                client.DeleteFile("/CF/SYSTEM/A.BIN", true);
                // Once the only file is deleted, listing the folder returns null rather than an
                // empty array.
                Assert.Null(client.GetFileList("/CF/SYSTEM", true));
            }
        }

        [Fact]
        public void PutFileWithoutForceOnExistingFileGivesFileExist()
        {
            using (UnitStandInProcess unit = new UnitStandInProcess(null))
            using (UnitManageClient client = Connect(null))
            {
                File.WriteAllText(Path.Combine(unit.CfDir, "B.TXT"), "old");
                byte[] data = new byte[10000];
                UnitManageClientException ex = Assert.Throws<UnitManageClientException>(
                    () => client.PutFile("/CF/B.TXT", data, data.Length, false, true));
                // With the fourth argument false, the call raises this error and the old
                // three-byte content stays on disk. Passing true afterwards replaces it with the
                // 10000 bytes.
                Assert.Equal(UnitManageClientError.UNIT_FILE_EXIST, ex.ErrorCode);
                Assert.Equal("old", File.ReadAllText(Path.Combine(unit.CfDir, "B.TXT")));

                client.PutFile("/CF/B.TXT", data, data.Length, true, true);
                Assert.Equal(data.Length, new FileInfo(Path.Combine(unit.CfDir, "B.TXT")).Length);
            }
        }

        [Fact]
        public void PutFileAsyncAndGetFileAsyncReportProgressAndCompletion()
        {
            byte[] data = Enumerable.Range(0, 30000).Select(i => (byte)i).ToArray();
            using (new UnitStandInProcess(null))
            using (UnitManageClient client = Connect(null))
            {
                // One event serves both transfers: each completion handler sets it, and it is
                // reset between the put and the get.
                ManualResetEvent done = new ManualResetEvent(false);
                long lastPut = 0, lastGet = 0;
                object state = new object(), putSender = null;
                byte[] got = null;
                bool putError = true, getError = true;
                client.PutFileProgressChanged += (s, cur, total) => lastPut = cur;
                client.PutFileCompleted += (s, isError, isCanceled, ex, size) => { putSender = s; putError = isError; done.Set(); };
                client.GetFileProgressChanged += (s, cur, total) => lastGet = cur;
                client.GetFileCompleted += (s, isError, isCanceled, ex, size, fileData) => { getError = isError; got = fileData; done.Set(); };

                client.PutFileAsync("/CF/C.BIN", data, data.Length, true, true, state);
                Assert.True(done.WaitOne(20000));
                Assert.False(putError);
                // The state object given to PutFileAsync comes back as the sender of the
                // completion event.
                Assert.Same(state, putSender);
                done.Reset();
                client.GetFileAsync("/CF/C.BIN", true, state);
                Assert.True(done.WaitOne(20000));
                Assert.False(getError);
                Assert.Equal(data, got);
                Thread.Sleep(200);   // progress callbacks are posted before completion
                // Progress values count the bytes done so far, so the last report in each
                // direction equals the full 30000 bytes.
                Assert.Equal(data.Length, lastPut);
                Assert.Equal(data.Length, lastGet);
            }
        }

        [Fact]
        public void WrongPasswordGivesInvalidPasswordWithMessage()
        {
            using (new UnitStandInProcess(null, "--password", "pw"))
            {
                // Connect throws before returning a client, so there is no session to dispose
                // here.
                UnitManageClientException ex = Assert.Throws<UnitManageClientException>(() => Connect("bad"));
                Assert.Equal(UnitManageClientError.INVALID_PASSWORD, ex.ErrorCode);
                Assert.Equal("Connect: the password is wrong.", ex.Message);
            }
        }

        [Fact]
        public void MissingFileGivesUnitFileNotFoundWithMessage()
        {
            using (new UnitStandInProcess(null))
            using (UnitManageClient client = Connect(null))
            {
                UnitManageClientException ex = Assert.Throws<UnitManageClientException>(() => client.GetFile("/CF/NONE.BIN", true));
                Assert.Equal(UnitManageClientError.UNIT_FILE_NOT_FOUND, ex.ErrorCode);
                Assert.Equal("Get file: the file or folder does not exist on the unit.", ex.Message);
            }
        }
    
        [Fact]
        public void IdleSessionIsKeptAliveBeyondTheTenSecondLimit()
        {
            using (new UnitStandInProcess(null))
            using (UnitManageClient client = Connect(null))
            {
                Thread.Sleep(12000);   // the client marks itself disconnected after 10 s without any packet
                byte[] rsp = new byte[64];
                int rspLen;
                // The echoed request code after the 12-second pause shows that the session
                // survived the idle time. The request has no body, so null and length 0 are
                // passed.
                Assert.Equal(0x0902, client.ExecRequest(0x0902, null, 0, rsp, out rspLen));
            }
        }

        [Fact]
        public void CancelAsyncEndsGetFileAsCanceled()
        {
            using (UnitStandInProcess unit = new UnitStandInProcess(null))
            using (UnitManageClient client = Connect(null))
            {
                // 20 << 20 is 20,971,520 bytes, large enough that the transfer is still running
                // when CancelAsync is called right after GetFileAsync.
                File.WriteAllBytes(Path.Combine(unit.CfDir, "BIG.BIN"), new byte[20 << 20]);
                ManualResetEvent done = new ManualResetEvent(false);
                bool canceled = false;
                client.GetFileCompleted += (s, isError, isCanceled, ex, size, fileData) => { canceled = isCanceled; done.Set(); };
                client.GetFileAsync("/CF/BIG.BIN", true, null);
                client.CancelAsync();
                Assert.True(done.WaitOne(20000));
                // The cancellation is reported through the isCanceled flag of the completion
                // event.
                Assert.True(canceled);

                byte[] rsp = new byte[64];   // the session is still usable
                int rspLen;
                Assert.Equal(0x0902, client.ExecRequest(0x0902, null, 0, rsp, out rspLen));
            }
        }
    }
}
