// Stand-in for the QD81DL96 logger unit (a device, not rebuilt): the unit's own state and its answers to
// the user-defined requests that HSDLUtil (004) sends, in the layouts that 004's code reads
// (ComLib.HSDLCommunication, CtrlUtil, SettingValidate, OnlinePingProgressForm, RcpExecOpeForm ...).
// Every answer: response code = request code; parameters +0 completion code (0 = normal), +2 int code page, +6 data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnitStandIn
{
    partial class Unit
    {
        const int CODE_PAGE = 1252;
        const ushort OK = 0, IN_OPERATION = 1, STOP = 3, ALREADY_STOPPED = 4098, ALREADY_RUNNING = 4099,
                     NO_OBJECT = 65426, CF_ERROR = 65432, CF_STATE = 65433, NO_FILE = 65434, PING_OK = 1, PING_TIMEOUT = 65433,
                     RCP_NO_FILE = 0x0C06, RCP_RECORD_NO = 0x0C15;    // RcpExecOpeForm's RecipeExecOpeReturnEnum

        public string ModelName = "QD81DL96", Serial = "15042", HostName = "QD81DL96";
        public uint UnitVersion = 1, SettingVersion = 6;
        public ushort Mode;                 // ModuleMode: 0 normal, 1 Ex.Event
        bool Running = true;
        public bool CfStopped;
        ushort CurrentError;
        uint CurrentErrorTime;
        readonly List<KeyValuePair<uint, ushort>> History = new List<KeyValuePair<uint, ushort>>();   // time, code; newest first
        uint FtpBuffered, FtpBufferedMax;

        public Unit(string cfRoot, long cfSize)
        {
            CfRoot = cfRoot;
            CfSize = cfSize;
        }

        static uint Now() { return (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; }

        /// <summary>
        /// The unit detects an error: it becomes the present error, enters the history and is appended to
        /// /CF/SYSTEM/ERRORLOG.BIN (128-byte header: 18-byte unit name, ushort version, 108 reserved;
        /// 128-byte records: uint time, 4 reserved, ushort code, 118 reserved), as 004's error history reads it.
        /// </summary>
        public void RaiseError(ushort code)
        {
            CurrentError = code;
            CurrentErrorTime = Now();
            History.Insert(0, new KeyValuePair<uint, ushort>(CurrentErrorTime, code));
            if (History.Count > 16) History.RemoveAt(16);
            string log = Path.Combine(CfRoot, "SYSTEM", "ERRORLOG.BIN");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            using (var f = new FileStream(log, FileMode.Append))
            {
                if (f.Length == 0)
                {
                    byte[] h = new byte[128];
                    Encoding.ASCII.GetBytes(ModelName.PadRight(18)).CopyTo(h, 0);
                    U16(1).CopyTo(h, 18);
                    f.Write(h, 0, h.Length);
                }
                byte[] r = new byte[128];
                ErrorEntry(CurrentErrorTime, code).CopyTo(r, 0);
                f.Write(r, 0, r.Length);
            }
        }

        List<byte[]> UnitRequest(ushort code, byte[] p, out ushort rsp)
        {
            rsp = code;
            var d = new List<byte>();
            ushort comp = OK;
            switch (code)
            {
                case 0x0101:    // module information
                    d.AddRange(U16(Running ? IN_OPERATION : STOP));
                    d.AddRange(U16(CurrentError != 0 ? 1 : 0));
                    d.AddRange(new byte[2]);
                    d.AddRange(ErrorEntry(CurrentErrorTime, CurrentError));
                    for (int i = 0; i < 16; i++)
                        d.AddRange(i < History.Count ? ErrorEntry(History[i].Key, History[i].Value) : new byte[32]);
                    break;
                case 0x0106:    // time
                    TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
                    d.AddRange(U32((uint)t.TotalSeconds));
                    d.AddRange(U32((uint)(t.Ticks % TimeSpan.TicksPerSecond * 100)));
                    d.AddRange(new byte[2]);
                    break;
                case 0x0107:    // operation mode
                    d.AddRange(U16(Mode));
                    break;
                case 0x0201:    // access CPU information: no CPU access is configured on the stand-in
                    d.AddRange(new byte[64 * 96]);
                    break;
                case 0x0301:    // FTP information: no FTP server, only the send buffer
                    d.AddRange(new byte[16 * 96]);
                    d.AddRange(U32(1024)); d.AddRange(U32(FtpBuffered)); d.AddRange(U32(FtpBufferedMax));
                    d.AddRange(U16((int)(FtpBuffered * 100 / 1024))); d.AddRange(U16((int)(FtpBufferedMax * 100 / 1024)));
                    break;
                case 0x0302:    // memory (FTP buffer) reset
                    FtpBuffered = FtpBufferedMax = 0;
                    d.AddRange(U32(0));
                    break;
                case 0x0501:    // stop
                    if (!Running) comp = ALREADY_STOPPED;
                    Running = false;
                    d.AddRange(U32(0));
                    break;
                case 0x0502:    // restart
                    if (Running) comp = ALREADY_RUNNING;
                    else if (!File.Exists(Path.Combine(CfRoot, "SYSTEM", "CFG", "FILES.LST"))) comp = NO_OBJECT;
                    else Running = true;
                    d.AddRange(U32(0));
                    break;
                case 0x0503:    // hot update: the settings written to /CF/SYSTEM/CFGTMP become the settings in use
                    string tmp = Path.Combine(CfRoot, "SYSTEM", "CFGTMP"), cfg = Path.Combine(CfRoot, "SYSTEM", "CFG");
                    if (!File.Exists(Path.Combine(tmp, "FILES.LST"))) { comp = NO_FILE; break; }
                    if (Directory.Exists(cfg)) Directory.Delete(cfg, true);
                    Directory.Move(tmp, cfg);
                    if (p.Length > 0 && p[0] != 0) CurrentError = 0;
                    Running = true;
                    break;
                case 0x0504:    // error clear: 1 present error, 2 error history, 4 both
                    byte what = p.Length > 0 ? p[0] : (byte)0;
                    d.AddRange(U32(CurrentError));
                    if ((what & 5) != 0) CurrentError = 0;
                    if ((what & 6) != 0)
                    {
                        History.Clear();
                        File.Delete(Path.Combine(CfRoot, "SYSTEM", "ERRORLOG.BIN"));
                        File.Delete(Path.Combine(CfRoot, "SYSTEM", "ERRORLOG.OLD"));
                    }
                    break;
                case 0x0506:    // memory card information (capacities in KB)
                    long free = CfSize - Used();
                    d.AddRange(U16(CfStopped ? 0 : 1));
                    d.AddRange(U32((uint)(CfSize / 1024))); d.AddRange(U32((uint)(free / 1024)));
                    d.AddRange(U16((int)((CfSize - free) * 100 / CfSize))); d.AddRange(U16(0));
                    break;
                case 0x0507:    // memory card stop
                case 0x0508:    // memory card restart
                    if (CfStopped == (code == 0x0507)) comp = CF_STATE;
                    CfStopped = code == 0x0507;
                    d.AddRange(U32(0));
                    break;
                case 0x0509:    // memory card format
                    if (CfStopped) { comp = CF_ERROR; break; }
                    foreach (string f in Directory.GetFiles(CfRoot)) File.Delete(f);
                    foreach (string f in Directory.GetDirectories(CfRoot)) Directory.Delete(f, true);
                    d.AddRange(U32(0));
                    break;
                case 0x0601:    // data logging information: one entry per logging setting in use
                    for (int i = 1; i <= 64; i++)
                    {
                        bool set = File.Exists(Path.Combine(CfRoot, "SYSTEM", "CFG", "LOGGING", string.Format("LOG{0:D2}.CFG", i)));
                        d.AddRange(U16(set ? (Running ? IN_OPERATION : STOP) : 0));
                        d.AddRange(Fixed(set ? string.Format("LOG{0:D2}", i) : "", 64));
                        d.AddRange(new byte[30]);
                    }
                    break;
                case 0x0E01:    // Ex.Event logging information: no event has occurred
                    d.AddRange(U16(0));
                    break;
                case 0x0901:    // product information
                    d.AddRange(Fixed(Serial + " " + ModelName, 32));
                    d.AddRange(U32(UnitVersion));       // +38: HSDLUtil refuses a unit version above 1
                    d.AddRange(U32(SettingVersion));    // +42: highest setting-file version the unit takes
                    break;
                case 0x0902:    // model name
                    d.AddRange(Fixed(ModelName, 16));
                    break;
                case 0x0C01:    // ping test: the stand-in reaches only itself
                    string target = Encoding.ASCII.GetString(p, 0, Math.Min(64, p.Length)).TrimEnd('\0');
                    bool self = target == "127.0.0.1" || target == "localhost" || target == HostName;
                    comp = self ? PING_OK : PING_TIMEOUT;
                    d.AddRange(U32(Now())); d.AddRange(new byte[4]);
                    d.AddRange(Fixed(self ? "127.0.0.1" : "", 16));
                    d.AddRange(Fixed(target, 64));
                    d.AddRange(U32(self ? 0 : (uint)(p.Length > 64 ? p[64] : 0) * 1000));
                    break;
                case 0x0A01:    // connection tests of the access CPU / FTP / mail settings:
                case 0x0A02:    // the stand-in has no network beyond the PC, so the test fails
                case 0x0A03:
                    comp = 0xFFFF;
                    d.AddRange(Encoding.ASCII.GetBytes("no route to the target from the unit stand-in\0"));
                    break;
                case 0x0D01:    // recipe execution: +0 file name (49), +49 type, +50 record No.; answers +6 error row
                    string name = Encoding.ASCII.GetString(p, 0, Math.Min(49, p.Length)).TrimEnd('\0');
                    ushort record = p.Length >= 52 ? BitConverter.ToUInt16(p, 50) : (ushort)0;
                    string path = Path.Combine(CfRoot, "RECIPE", name);
                    ushort row = 0;
                    if (name.Length == 0 || !File.Exists(path)) comp = RCP_NO_FILE;
                    // records are the value columns: row 1 is RECORD_COMMENT, four empty cells, then one comment per record
                    else if (record == 0 || record > File.ReadLines(path).First().Split(',').Length - 5) { comp = RCP_RECORD_NO; row = 1; }
                    d.AddRange(U16(row));
                    break;
                default:
                    rsp = RSP_UNSUPP;
                    return null;
            }
            var all = new List<byte>(U16(comp));
            all.AddRange(U32(CODE_PAGE));
            all.AddRange(d);
            return new List<byte[]> { all.ToArray() };
        }

        static byte[] U16(int v) { return BitConverter.GetBytes((ushort)v); }
        static byte[] U32(uint v) { return BitConverter.GetBytes(v); }

        static byte[] Fixed(string s, int n)
        {
            byte[] b = new byte[n];
            byte[] t = Encoding.ASCII.GetBytes(s);
            Array.Copy(t, b, Math.Min(n - 1, t.Length));
            return b;
        }

        static byte[] ErrorEntry(uint time, ushort code)
        {
            byte[] e = new byte[32];
            if (code != 0)
            {
                U32(time).CopyTo(e, 0);
                U16(code).CopyTo(e, 8);
            }
            return e;
        }
    }
}
