// Stand-in for the QD81DL96 logger unit (a device, not rebuilt): the unit's state and its answers to
// user-defined requests. This file: the CF card (a folder on disk) and the file requests 60001-60009
// (parameter layouts as 006's FilePacket builds and parses them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnitStandIn
{
    partial class Unit
    {
        const ushort PUTFILE = 60001, GETFILE = 60002, GETFILELIST = 60003, MKDIR = 60004, DELFILE = 60005,
                     RENFILE = 60006, GETFILEATTR = 60007, SETFILEATTR = 60008, GETDISKSPC = 60009;
        const ushort RSP_OK = 0, RSP_UNSUPP = 1001, RSP_INVLD_REQ = 1002, RSP_IO_ERROR = 1004, RSP_BAD_PATH = 1007,
                     RSP_FILE_NOEXST = 1008, RSP_ACSS_DENIED = 1009, RSP_IS_DIR = 1010, RSP_NOT_DIR = 1011,
                     RSP_FILE_EXIST = 1012, RSP_RDONLY = 1013, RSP_DSK_FULL = 1014, RSP_CF_DISABLE = 1015;
        const ushort ATTR_RDONLY = 1, ATTR_DIR = 8, ATTR_ARCHIVE = 0x10;

        public readonly string CfRoot;
        public readonly long CfSize;
        readonly object Mtx = new object();

        /// <summary>"/CF/A/B" -> folder path under CfRoot; null if the path is not on the card.</summary>
        string Map(string unitPath)
        {
            string p = unitPath.Replace('\\', '/');
            if (!p.StartsWith("/CF", StringComparison.OrdinalIgnoreCase) || (p.Length > 3 && p[3] != '/')) return null;
            string[] segs = p.Substring(3).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (segs.Any(s => s == "." || s == "..")) return null;
            return Path.Combine(new[] { CfRoot }.Concat(segs).ToArray());
        }

        long Used()
        {
            return new DirectoryInfo(CfRoot).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        static string Name(byte[] p, int o)
        {
            string s;
            return Wire.Str(p, o, p.Length, out s) < 0 ? null : s;
        }

        /// <summary>Checks the first part of a put (header) before the data follows.</summary>
        public bool CheckPart(ushort code, List<byte[]> parts, out ushort rsp)
        {
            rsp = RSP_OK;
            if (code != PUTFILE || parts.Count != 1) return true;
            lock (Mtx) rsp = CheckPut(parts[0]);
            return rsp == RSP_OK;
        }

        ushort CheckPut(byte[] h)
        {
            if (CfStopped) return RSP_CF_DISABLE;
            if (h.Length < 13) return RSP_INVLD_REQ;
            string name = Name(h, 12), path = name == null ? null : Map(name);
            if (path == null) return RSP_BAD_PATH;
            long size = Wire.I64(h, 4);
            if (Directory.Exists(path)) return RSP_IS_DIR;
            if (!Directory.Exists(Path.GetDirectoryName(path))) return RSP_FILE_NOEXST;
            if (File.Exists(path))
            {
                if (h[1] == 0) return RSP_FILE_EXIST;
                if (new FileInfo(path).IsReadOnly) return RSP_RDONLY;
                size -= new FileInfo(path).Length;
            }
            if (Used() + size > CfSize) return RSP_DSK_FULL;
            return RSP_OK;
        }

        List<byte[]> FileRequest(ushort code, byte[] p, int maxPrm, out ushort rsp)
        {
            rsp = RSP_OK;
            if (CfStopped) { rsp = RSP_CF_DISABLE; return null; }
            if (p.Length < 5) { rsp = RSP_INVLD_REQ; return null; }
            if (code == PUTFILE)
            {
                rsp = CheckPut(p);
                if (rsp != RSP_OK) return null;
                int dataAt = (12 + Wire.Z(Name(p, 12)).Length + 3) & ~3;
                long size = Wire.I64(p, 4);
                if (p.Length - dataAt != size) { rsp = RSP_INVLD_REQ; return null; }
                File.WriteAllBytes(Map(Name(p, 12)), p.Skip(dataAt).ToArray());
                return null;
            }
            string name = Name(p, 4), path = name == null ? null : Map(name);
            bool root = code == GETFILELIST && name != null && name.Replace('\\', '/').Trim('/') == "";
            if (root) path = CfRoot;    // the unit's root "/" holds the card folder "CF"
            if (path == null) { rsp = RSP_BAD_PATH; return null; }
            bool isFile = File.Exists(path), isDir = Directory.Exists(path);
            switch (code)
            {
                case GETFILE:
                    if (isDir) { rsp = RSP_IS_DIR; return null; }
                    if (!isFile) { rsp = RSP_FILE_NOEXST; return null; }
                    byte[] data = File.ReadAllBytes(path);
                    byte[] all = new byte[8 + data.Length];
                    Wire.Put64(all, 0, data.Length);
                    data.CopyTo(all, 8);
                    return Split(all, maxPrm);
                case GETFILELIST:
                    if (isFile) { rsp = RSP_NOT_DIR; return null; }
                    if (!isDir) { rsp = RSP_FILE_NOEXST; return null; }
                    var list = new List<byte>(new byte[4]);
                    var entries = root ? new FileSystemInfo[] { new DirectoryInfo(CfRoot) }
                                       : new DirectoryInfo(path).GetFileSystemInfos().OrderBy(f => f.Name).ToArray();
                    foreach (FileSystemInfo f in entries)
                    {
                        byte[] e = new byte[16];
                        DateTime t = f.LastWriteTime;
                        Wire.Put64(e, 0, f is FileInfo ? ((FileInfo)f).Length : 0);
                        e[8] = (byte)(t.Year - 1900); e[9] = (byte)t.Month; e[10] = (byte)t.Day;
                        e[11] = (byte)t.Hour; e[12] = (byte)t.Minute; e[13] = (byte)t.Second;
                        Wire.Put16(e, 14, Attr(f));
                        list.AddRange(e);
                        list.AddRange(Wire.Z(root ? "CF" : f.Name));
                        while (list.Count % 4 != 0) list.Add(0);
                    }
                    byte[] lb = list.ToArray();
                    Wire.Put16(lb, 0, entries.Length);
                    return Split(lb, maxPrm);
                case MKDIR:
                    if (isFile || isDir) { rsp = RSP_FILE_EXIST; return null; }
                    if (!Directory.Exists(Path.GetDirectoryName(path))) { rsp = RSP_FILE_NOEXST; return null; }
                    Directory.CreateDirectory(path);
                    return null;
                case DELFILE:
                    if (isDir)
                    {
                        if (path == CfRoot) { rsp = RSP_ACSS_DENIED; return null; }
                        Directory.Delete(path, true);
                        return null;
                    }
                    if (!isFile) { rsp = RSP_FILE_NOEXST; return null; }
                    if (new FileInfo(path).IsReadOnly) { rsp = RSP_RDONLY; return null; }
                    File.Delete(path);
                    return null;
                case RENFILE:
                    string toName, to = Wire.Str(p, 4 + Wire.Z(name).Length, p.Length, out toName) < 0 ? null : Map(toName);
                    if (to == null) { rsp = RSP_BAD_PATH; return null; }
                    if (!isFile && !isDir) { rsp = RSP_FILE_NOEXST; return null; }
                    if (File.Exists(to) || Directory.Exists(to)) { rsp = RSP_FILE_EXIST; return null; }
                    if (isDir) Directory.Move(path, to); else File.Move(path, to);
                    return null;
                case GETFILEATTR:
                    if (!isFile && !isDir) { rsp = RSP_FILE_NOEXST; return null; }
                    FileSystemInfo fi = isDir ? (FileSystemInfo)new DirectoryInfo(path) : new FileInfo(path);
                    byte[] a = new byte[12];
                    Wire.Put16(a, 0, Attr(fi));
                    Wire.Put64(a, 4, isFile ? ((FileInfo)fi).Length : 0);
                    return new List<byte[]> { a };
                case SETFILEATTR:
                    if (!isFile && !isDir) { rsp = RSP_FILE_NOEXST; return null; }
                    if (isFile) new FileInfo(path).IsReadOnly = (Wire.U16(p, 2) & ATTR_RDONLY) != 0;
                    return null;
                case GETDISKSPC:
                    byte[] d = new byte[16];
                    Wire.Put64(d, 0, CfSize);
                    Wire.Put64(d, 8, CfSize - Used());
                    return new List<byte[]> { d };
            }
            rsp = RSP_UNSUPP;
            return null;
        }

        static ushort Attr(FileSystemInfo f)
        {
            if (f is DirectoryInfo) return ATTR_DIR;
            return (ushort)(ATTR_ARCHIVE | (((FileInfo)f).IsReadOnly ? ATTR_RDONLY : 0));
        }

        /// <summary>Cuts a response into parts of at most one packet's parameters each.</summary>
        public static List<byte[]> Split(byte[] all, int max)
        {
            var parts = new List<byte[]>();
            for (int o = 0; o < all.Length || parts.Count == 0; o += max)
                parts.Add(all.Skip(o).Take(max).ToArray());
            return parts;
        }

        /// <summary>Answers one complete user-defined request (all its parts).</summary>
        public List<byte[]> Exec(ushort code, List<byte[]> parts, int maxPrm, out ushort rsp)
        {
            byte[] p = parts.SelectMany(x => x).ToArray();
            lock (Mtx)
            {
                try
                {
                    if (code >= PUTFILE && code <= GETDISKSPC) return FileRequest(code, p, maxPrm, out rsp);
                    return UnitRequest(code, p, out rsp);
                }
                catch (IOException)
                {
                    rsp = RSP_IO_ERROR;
                    return null;
                }
                catch (UnauthorizedAccessException)
                {
                    rsp = RSP_ACSS_DENIED;
                    return null;
                }
            }
        }
    }
}
