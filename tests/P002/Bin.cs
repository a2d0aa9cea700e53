/*
 * Writes small binary result files with BinaryWriter so that the converter tests have known input.
 * Both writers begin with the same 22-byte header. Next comes a head section whose first uint is
 * the offset of the first record. The records follow, each framed by 0xFF and 0xFE. BinaryWriter
 * writes every number little-endian, and File.Create replaces any file already at the path.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace HSDL.Tests.P002
{
    /// <summary>Makes the unit's result files by hand (layouts in the part's notes).</summary>
    internal static class Bin
    {
        /// <summary>
        /// Writes 22 bytes: a 4-byte signature, a byte of 1, the type byte (1 for the data file, 2
        /// for the event file) and the name padded to 16 bytes with zeros.
        /// </summary>
        private static void Header(BinaryWriter w, byte type)
        {
            w.Write(Encoding.ASCII.GetBytes("MDLB"));
            w.Write((byte)1);
            w.Write(type);
            w.Write(Encoding.ASCII.GetBytes("QD81DL96".PadRight(16, '\0')));
        }

        /// <summary>Data logging file: time (s, ns), INDEX, trigger, columns B1 (BIT), S1 (SHORT), F1 (FLOAT).</summary>
        public static void Data(string path, int records)
        {
            string[] names = { "B1", "S1", "F1" };
            ushort[] codes = { 0, 1, 3 }, sizes = { 1, 2, 4 };
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                Header(w, 1);
                // This is the offset of the first record. The 22 header bytes, this uint, the
                // record-length uint and two ushorts make 34, and each column entry adds 6 plus
                // its name length. Three two-letter names give 34 + 24 = 58.
                w.Write((uint)(34 + names.Sum(n => 6 + n.Length)));
                // Every record is 23 bytes: start marker, seconds, nanoseconds, INDEX and trigger,
                // then B1, S1 and F1 at 1, 2 and 4 bytes, then the end marker.
                w.Write((uint)(1 + 4 + 4 + 4 + 2 + 1 + 2 + 4 + 1));
                w.Write((ushort)0x000F);
                w.Write((ushort)names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    // The entry length counts its three ushorts and the name, so B1 gives 6 + 2 =
                    // 8.
                    w.Write((ushort)(6 + names[i].Length));
                    w.Write(sizes[i]);
                    w.Write(codes[i]);
                    w.Write(Encoding.ASCII.GetBytes(names[i]));
                }
                for (int i = 0; i < records; i++)
                {
                    w.Write((byte)0xFF);
                    // Seconds step by one per record, which the tests expect as 12:26:40 and then
                    // 12:26:41; INDEX counts from 1.
                    w.Write(1600000000u + (uint)i);
                    w.Write(123456789u);
                    w.Write((uint)(i + 1));
                    w.Write((ushort)1);
                    w.Write((byte)1);
                    w.Write((short)-5);
                    w.Write(1.5f);
                    w.Write((byte)0xFE);
                }
            }
        }

        /// <summary>Event logging file: data-name list ["TEMP"], comment in each record, one record with TEMP (USHORT) = 42.</summary>
        public static void Event(string path)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                Header(w, 2);
                // This is the offset of the record: 22 header bytes plus this uint, the flags, the
                // name count, the name-entry length and the 4 bytes of TEMP, 36 in all.
                w.Write((uint)(22 + 4 + 2 + 2 + 2 + 4));
                w.Write((ushort)(0x8000 | 0x0010));
                w.Write((ushort)1);
                w.Write((ushort)(2 + 4));
                w.Write(Encoding.ASCII.GetBytes("TEMP"));
                w.Write((byte)0xFF);
                // This is the length of the whole record with both markers included, 31 bytes,
                // which matches the fields written below.
                w.Write((uint)(1 + 4 + 4 + 2 + 2 + 2 + 3 + 2 + 8 + 2 + 1));
                w.Write(1600000000u);
                w.Write((ushort)0);
                w.Write((ushort)1);
                w.Write((ushort)3);
                // The comment holds a comma so that the conversion test can check that it is
                // quoted in the CSV.
                w.Write(Encoding.ASCII.GetBytes("c,m"));
                w.Write((ushort)1);
                w.Write((ushort)(2 + 6));
                w.Write((ushort)1);
                w.Write((ushort)2);
                w.Write((ushort)2);
                w.Write((ushort)42);
                w.Write((byte)0xFE);
            }
        }
    }
}
