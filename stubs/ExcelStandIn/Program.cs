// Stands for Microsoft Excel running the macro of HSDLUtil's report template (QD81DL96.xls): the host program
// that HSDLUtil.exe starts (through the .xls association in the registry) to configure a report layout.
// Like the macro it connects to HSDLUtil's named pipe "QD81DL96ExcelLinkage" and sends a layout session's
// commands; the user's layout actions in Excel come from a macro script (EXCEL_STANDIN_MACRO) or, without one,
// lay out the first logging setting and one present-data cell on the workbook's first sheet. The session is
// written to stdout and, when EXCEL_STANDIN_LOG names a file, appended to it.
//   mono ExcelStandIn.exe --register | --unregister   registers it as Excel (HKCR), as Excel's setup would
//   ExcelStandIn.exe [/x] WORKBOOK.xls                 what HSDLUtil.exe starts
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using Microsoft.Win32;

namespace ExcelStandIn
{
    public static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 1 && args[0] == "--register")
            {
                Register(typeof(Program).Assembly.Location);
                return 0;
            }
            if (args.Length == 1 && args[0] == "--unregister")
            {
                Unregister();
                return 0;
            }
            string workbook = null;
            foreach (string arg in args)
            {
                if (!arg.StartsWith("/")) workbook = arg.Trim('"');
                else if (arg != "/x" && arg != "/e" && File.Exists(arg)) workbook = arg;
            }
            if (workbook == null || !File.Exists(workbook))
            {
                Console.Error.WriteLine("ExcelStandIn: no workbook to open");
                return 2;
            }
            try
            {
                return new Macro(workbook).Run();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("ExcelStandIn: " + e.Message);
                return 1;
            }
        }

        /// <summary>Excel's setup: Excel.Application's CLSID and the .xls association (open command).</summary>
        public static void Register(string exePath)
        {
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"Excel.Application\CLSID"))
                key.SetValue("", "{00024500-0000-0000-C000-000000000046}");
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(".xls"))
                key.SetValue("", "Excel.Sheet.8");
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"Excel.Sheet.8\shell\open\command"))
                key.SetValue("", "\"" + exePath + "\" \"%1\"");
        }

        public static void Unregister()
        {
            foreach (string name in new[] { "Excel.Application", ".xls", "Excel.Sheet.8" })
                Registry.ClassesRoot.DeleteSubKeyTree(name, false);
        }
    }

    /// <summary>One answer: status (0 = success), rows of fields, error text when the status is not 0.</summary>
    internal class Answer
    {
        public int Status;
        public string[][] Rows;
        public string Error;

        public string First { get { return Rows.Length > 0 && Rows[0].Length > 0 ? Rows[0][0] : ""; } }
    }

    /// <summary>The template's macro: the layout session over the pipe.</summary>
    internal class Macro
    {
        public const string PIPE_NAME = "QD81DL96ExcelLinkage";

        private readonly string workbook;
        private StreamReader reader;
        private StreamWriter writer;
        private readonly List<Answer> scriptAnswers = new List<Answer>();

        public Macro(string workbook)
        {
            this.workbook = workbook;
        }

        public int Run()
        {
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", PIPE_NAME, PipeDirection.InOut))
            {
                pipe.Connect(30000);
                reader = new StreamReader(pipe, new UTF8Encoding(false));
                writer = new StreamWriter(pipe, new UTF8Encoding(false));
                writer.AutoFlush = true;

                Request("Open");
                Request("GetReportName");
                Answer file = Request("CreateExcelFile");
                string book = file.Rows[0][1];
                if (file.First == "0") File.Copy(workbook, book, true);     // Save As: the template becomes the report's book
                List<string> sheets = SheetNames(book);
                Answer loggings = Request("GetLoggingList", "1");
                Request("GetLayoutList");
                Request("StartChange");

                string script = Environment.GetEnvironmentVariable("EXCEL_STANDIN_MACRO");
                bool closed = script != null ? RunScript(script) : DefaultLayout(sheets[0], loggings.First);
                if (!closed)
                {
                    Request("Commit");
                    Request("Close", "0");
                }
            }
            return 0;
        }

        /// <summary>The user's actions when no script is given: a logging layout and a present-data cell, then swap them.</summary>
        private bool DefaultLayout(string sheet, string logging)
        {
            Request("CheckDevice", "D100");
            Request("CheckText", "Speed", "");
            Answer log = Request("SetLayout", "-1", sheet, "A1:C3", "0", "0", "3", "3", "Logging", "1", "1",
                logging == "" ? "0" : logging, "2", "2", "-1,-2,0", "", "", "", "", "", "", "", "", "", "1", "1", "0", "1", "0", "");
            Answer now = Request("SetLayout", "-1", sheet, "E1", "0", "4", "1", "1", "Speed", "3", "0", "0", "2", "2", "",
                "Speed", "D100", "0", "4", "1", "", "1", "", "", "1", "1", "0", "1", "0", "");
            if (log.Status == 0 && now.Status == 0)
            {
                Request("SwapLayout", log.First, now.First);
                Request("GetLayout", log.First);
            }
            return false;
        }

        /// <summary>
        /// Script: one request a line, fields separated by TABs and written as on the pipe (\\ \t \n \r);
        /// "$n" stands for the first field of the n-th script
        /// answer; empty lines and lines starting with # are skipped. Returns whether the script sent Close.
        /// </summary>
        private bool RunScript(string path)
        {
            bool closed = false;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim() == "" || line.StartsWith("#")) continue;
                string[] fields = line.Split('\t');
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = Unescape(fields[i]);
                    int n;
                    if (fields[i].StartsWith("$") && int.TryParse(fields[i].Substring(1), out n) && n >= 1 && n <= scriptAnswers.Count)
                        fields[i] = scriptAnswers[n - 1].First;
                }
                scriptAnswers.Add(Request(fields));
                closed |= fields[0] == "Close";
            }
            return closed;
        }

        public Answer Request(params string[] fields)
        {
            string[] escaped = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++) escaped[i] = Escape(fields[i]);
            writer.Write(string.Join("\t", escaped) + "\n");

            string[] head = ReadFields();
            Answer answer = new Answer();
            answer.Status = int.Parse(head[0]);
            answer.Rows = new string[int.Parse(head[1])][];
            answer.Error = head.Length > 2 ? string.Join(" ", head, 2, head.Length - 2).Trim() : "";
            for (int i = 0; i < answer.Rows.Length; i++) answer.Rows[i] = ReadFields();

            Log("> " + string.Join(" | ", fields));
            Log("< " + answer.Status + (answer.Error != "" ? " (" + answer.Error + ")" : "")
                + (answer.Rows.Length > 0 ? " " + string.Join(" / ", Array.ConvertAll(answer.Rows, r => string.Join(" | ", r))) : ""));
            if (answer.Status != 0) Log("MsgBox: " + answer.Error);    // the macro shows the error to the user
            return answer;
        }

        private static void Log(string line)
        {
            Console.WriteLine(line);
            string log = Environment.GetEnvironmentVariable("EXCEL_STANDIN_LOG");
            if (!string.IsNullOrEmpty(log)) File.AppendAllText(log, line.Replace("\n", "\\n") + "\n");
        }

        private string[] ReadFields()
        {
            string line = reader.ReadLine();
            if (line == null) throw new IOException("HSDLUtil closed the pipe");
            string[] fields = line.Split('\t');
            for (int i = 0; i < fields.Length; i++) fields[i] = Unescape(fields[i]);
            return fields;
        }

        private static string Escape(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>Sheet names of a BIFF8 workbook: the BOUNDSHEET records of its Workbook stream (compound file).</summary>
        private static List<string> SheetNames(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            int sectorSize = 1 << BitConverter.ToUInt16(file, 30);
            Func<int, int> next = sector =>
            {
                int index = sector * 4, fatSector = BitConverter.ToInt32(file, 76 + 4 * (index / sectorSize));
                return BitConverter.ToInt32(file, 512 + fatSector * sectorSize + index % sectorSize);
            };
            List<string> names = new List<string>();
            for (int dir = BitConverter.ToInt32(file, 48); dir >= 0; dir = next(dir))
            {
                for (int e = 512 + dir * sectorSize; e < 512 + (dir + 1) * sectorSize; e += 128)
                {
                    string name = Encoding.Unicode.GetString(file, e, Math.Max(0, BitConverter.ToUInt16(file, e + 64) - 2));
                    if (file[e + 66] != 2 || !name.Equals("Workbook", StringComparison.OrdinalIgnoreCase)) continue;
                    MemoryStream stream = new MemoryStream();
                    for (int s = BitConverter.ToInt32(file, e + 116); s >= 0; s = next(s)) stream.Write(file, 512 + s * sectorSize, sectorSize);
                    byte[] book = stream.ToArray();
                    for (int r = 0; r + 4 <= book.Length; r += 4 + BitConverter.ToUInt16(book, r + 2))
                    {
                        if (BitConverter.ToUInt16(book, r) != 0x85) continue;
                        int count = book[r + 10];
                        names.Add(book[r + 11] == 0 ? Encoding.GetEncoding(1252).GetString(book, r + 12, count) : Encoding.Unicode.GetString(book, r + 12, count * 2));
                    }
                    return names;
                }
            }
            throw new InvalidDataException("no Workbook stream in " + path);
        }
    }
}
