// Stand-in for the QD81DL96 logger unit (a device, not rebuilt). A plain console program that the real
// 006 client code (UnitLookupClient, TcpCommunicator, EtherCommunicator via UnitManageClient) talks to:
//   - unit search      UDP --lookup-port (49901)  LookupPacket LOOKUP/CONFIRM
//   - IP-address mode  TCP --tcp-port    (49902)  TcpPacket NOP/CONNECT/USERDEF
//   - Ethernet direct  UDP --ether-port  (49903)  EtherPacket LOOKUP/CONNECT, then a UDP session port
// User-defined requests are answered by Unit (files on the CF folder, unit requests from the unit's state).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UnitStandIn
{
    class Program
    {
        static Unit U;
        static string User = "", Password = "";
        static int MaxConn = 4, Sessions;
        static byte[] Mac = { 0x00, 0x26, 0x92, 0x00, 0x00, 0x01 };
        static string HostName = "QD81DL96", Comment = "stand-in";
        static IPAddress Bind;

        static void Main(string[] args)
        {
            int lookupPort = 49901, tcpPort = 49902, etherPort = 49903;
            string cf = "cf", bind = "127.0.0.1";
            long cfSize = 1L << 30;
            var errors = new List<ushort>();
            ushort mode = 0;
            uint version = 1, settingVersion = 6;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--lookup-port": lookupPort = int.Parse(v); break;
                    case "--tcp-port": tcpPort = int.Parse(v); break;
                    case "--ether-port": etherPort = int.Parse(v); break;
                    case "--bind": bind = v; break;
                    case "--cf": cf = v; break;
                    case "--cf-size": cfSize = long.Parse(v); break;
                    case "--user": User = v; break;
                    case "--password": Password = v; break;
                    case "--max-conn": MaxConn = int.Parse(v); break;
                    case "--name": HostName = v; break;
                    case "--comment": Comment = v; break;
                    case "--error": errors.Add(ushort.Parse(v)); break;
                    case "--mode": mode = ushort.Parse(v); break;
                    case "--unit-version": version = uint.Parse(v); break;
                    case "--setting-version": settingVersion = uint.Parse(v); break;
                    case "--mac": Mac = Array.ConvertAll(v.Split(':'), h => Convert.ToByte(h, 16)); break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return;
                }
            }
            Directory.CreateDirectory(cf);
            U = new Unit(Path.GetFullPath(cf), cfSize) { HostName = HostName, Mode = mode, UnitVersion = version, SettingVersion = settingVersion };
            errors.ForEach(U.RaiseError);
            Bind = IPAddress.Parse(bind);
            var tcp = new TcpListener(Bind, tcpPort);
            tcp.Start();
            Socket lookup = Udp(lookupPort), ether = Udp(etherPort);
            Start(() => { while (true) { TcpClient c = tcp.AcceptTcpClient(); Start(() => TcpSession(c)); } });
            Start(() => LookupServer(lookup));
            Start(() => EtherServer(ether));
            Console.WriteLine("UnitStandIn ready: lookup udp {0}, tcp {1}:{2}, ether udp {3}, cf {4}",
                              lookupPort, bind, tcpPort, etherPort, U.CfRoot);
            Thread.Sleep(Timeout.Infinite);
        }

        static void Start(ThreadStart t) { new Thread(t) { IsBackground = true }.Start(); }

        static Socket Udp(int port)
        {
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.EnableBroadcast = true;
            s.Bind(new IPEndPoint(Bind, port));
            return s;
        }

        static short Login(string user, string pass, short badUser, short badPass, short over)
        {
            if (user != User) return badUser;
            if (pass != Password) return badPass;
            if (Interlocked.Increment(ref Sessions) > MaxConn) { Interlocked.Decrement(ref Sessions); return over; }
            return 0;
        }

        //---------------------------------------------------------------- unit search (LookupPacket)
        static void LookupServer(Socket s)
        {
            byte[] b = new byte[1472];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = s.ReceiveFrom(b, ref from);
                if (n < 28 || Wire.U32(b, 0) != 0xFCFBFDFA) continue;
                ushort type = Wire.U16(b, 24);
                var rsp = new List<byte>(new byte[28]);
                rsp.AddRange(Mac);
                if (type == 1)
                {
                    rsp.AddRange(Wire.Z(HostName));
                    rsp.AddRange(Wire.Z(Comment));
                }
                else if (type != 2 || n < 34 || !Mac.SequenceEqualTo(b, 28)) continue;
                byte[] r = rsp.ToArray();
                Wire.Put32(r, 0, 0xFCFBFDFA);
                Wire.PutBE32(r, 8, Wire.BE32(((IPEndPoint)from).Address.GetAddressBytes(), 0));
                Wire.Put16(r, 24, type | 0x8000);
                s.SendTo(r, from);
            }
        }

        //---------------------------------------------------------------- IP-address mode (TcpPacket)
        static byte[] TcpPkt(ushort type, short sts, byte[] data)
        {
            byte[] p = new byte[16 + data.Length + 1];
            Wire.Put16(p, 0, p.Length);
            Wire.Put16(p, 8, type);
            Wire.Put16(p, 10, sts);
            data.CopyTo(p, 16);
            return p;
        }

        static bool ReadN(NetworkStream s, byte[] b, int off, int n)
        {
            while (n > 0)
            {
                int r = s.Read(b, off, n);
                if (r <= 0) return false;
                off += r; n -= r;
            }
            return true;
        }

        static void TcpSession(TcpClient c)
        {
            bool loggedIn = false;
            var x = new UserDefExchange(U, 8719);
            try
            {
                using (c)
                {
                    NetworkStream s = c.GetStream();
                    byte[] b = new byte[65536];
                    while (ReadN(s, b, 0, 2))
                    {
                        int len = Wire.U16(b, 0);
                        if (len < 17 || !ReadN(s, b, 2, len - 2)) break;
                        ushort type = Wire.U16(b, 8);
                        var outp = new List<byte[]>();
                        if (type == 0)
                            outp.Add(TcpPkt(0x8000, 0, new byte[0]));
                        else if (type == 1 && !loggedIn)
                        {
                            string user, pass;
                            int u = Wire.Str(b, 32, len, out user);
                            short sts = (u < 0 || Wire.Str(b, 32 + u, len, out pass) < 0) ? (short)-3
                                        : Login(user, pass, -100, -101, -102);
                            loggedIn = sts == 0;
                            outp.Add(TcpPkt(0x8001, sts, new byte[16]));   // +0 distribution port 0: none
                        }
                        else if (type == 2 && loggedIn)
                            foreach (byte[] blk in x.Receive(b, 16, len - 1 - 16))
                                outp.Add(TcpPkt(0x8002, 0, blk));
                        foreach (byte[] p in outp) s.Write(p, 0, p.Length);
                    }
                }
            }
            catch (IOException) { }
            finally { if (loggedIn) Interlocked.Decrement(ref Sessions); }
        }

        //---------------------------------------------------------------- Ethernet direct (EtherPacket)
        static byte[] EthPkt(uint dstIp, uint seq, ushort type, short sts, byte[] data)
        {
            byte[] p = new byte[36 + data.Length];
            Wire.Put32(p, 0, 0xfafdfbfc);
            Wire.Put32(p, 8, dstIp);
            Wire.Put32(p, 24, seq);
            Wire.Put16(p, 28, type);
            Wire.Put16(p, 30, sts);
            data.CopyTo(p, 36);
            return p;
        }

        static uint IpOf(EndPoint ep) { return Wire.BE32(((IPEndPoint)ep).Address.GetAddressBytes(), 0); }

        static void EtherServer(Socket s)
        {
            byte[] b = new byte[1472];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = s.ReceiveFrom(b, ref from);
                if (n < 36 || Wire.U32(b, 0) != 0xfafdfbfc) continue;
                ushort type = Wire.U16(b, 28);
                if (type == 1)
                    s.SendTo(EthPkt(IpOf(from), 0, 0x8001, 0, new byte[0]), from);
                else if (type == 2)
                {
                    string user, pass;
                    int u = Wire.Str(b, 52, n, out user);
                    short sts = (u < 0 || Wire.Str(b, 52 + u, n, out pass) < 0) ? (short)-3
                                : Login(user, pass, -101, -102, -103);
                    byte[] d = new byte[20];
                    Socket session = null;
                    if (sts == 0)
                    {
                        session = Udp(0);
                        Wire.Put16(d, 16, ((IPEndPoint)session.LocalEndPoint).Port);  // +18 distribution port 0: none
                    }
                    s.SendTo(EthPkt(IpOf(from), 0, 0x8002, sts, d), from);
                    if (session != null) Start(() => EtherSession(session, ((IPEndPoint)from).Address));
                }
            }
        }

        static void EtherSession(Socket s, IPAddress pc)
        {
            var x = new UserDefExchange(U, 1472 - 36 - 24);
            byte[] b = new byte[1472];
            uint seq = 0, lastReqSeq = uint.MaxValue;
            var last = new List<byte[]>();
            s.ReceiveTimeout = 30000;   // the PC sends a NOP every 3 s while connected
            try
            {
                while (true)
                {
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int n = s.ReceiveFrom(b, ref from);
                    if (n < 36 || Wire.U32(b, 0) != 0xfafdfbfc || !((IPEndPoint)from).Address.Equals(pc)) continue;
                    ushort type = Wire.U16(b, 28);
                    uint rseq = Wire.U32(b, 24), ip = IpOf(from);
                    if (type == 0)
                        s.SendTo(EthPkt(ip, 0, 0x8000, 0, new byte[0]), from);
                    else if (type == 3)
                    {
                        s.SendTo(EthPkt(ip, ++seq, 0x8003, 0, new byte[0]), from);
                        break;
                    }
                    else if (type == 4)
                    {
                        if (rseq != lastReqSeq)     // a repeated packet gets the same answers again
                        {
                            last.Clear();
                            foreach (byte[] blk in x.Receive(b, 36, n - 36))
                                last.Add(EthPkt(ip, ++seq, 0x8004, 0, blk));
                            lastReqSeq = rseq;
                        }
                        foreach (byte[] p in last) s.SendTo(p, from);
                    }
                }
            }
            catch (SocketException) { }
            finally
            {
                s.Close();
                Interlocked.Decrement(ref Sessions);
            }
        }
    }

    static class Ext
    {
        public static bool SequenceEqualTo(this byte[] a, byte[] b, int off)
        {
            for (int i = 0; i < a.Length; i++) if (b[off + i] != a[i]) return false;
            return true;
        }
    }
}
