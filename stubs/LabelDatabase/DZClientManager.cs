// Stand-in for the label database client "DZClient" of the PLC engineering tool (a host program that cannot be had here).
// 003's CHSDLDZClientManager calls it instead of the native database. A workspace is a plain text file, one entry a line,
// fields separated by tabs (see README):
//   PROJECT <name> <CPU type> <title> [USER]     starts a project (USER: user-managed project)
//   LABEL   <label name> <data type> <device>     global label of the project above
//   COMMENT <device> <comment>                    device comment of the project above
// Empty lines and lines starting with # are skipped; entries before the first PROJECT line belong to a project named
// after the file. Any other line makes the file unreadable as a project.
using System.Collections.Generic;
using System.IO;

namespace LabelDatabase
{
    /// <summary>Connection to the label database: initialize, open a workspace, terminate.</summary>
    public class DZClientManager
    {
        private bool _initialized;

        public bool Initialize()
        {
            _initialized = true;
            return true;
        }

        public void Terminate()
        {
            _initialized = false;
        }

        public bool IsInitialized
        {
            get { return _initialized; }
        }

        /// <summary>Reads the projects of a workspace file; null when not initialized, the file is missing, or it holds no project or a line it cannot read.</summary>
        public List<DZProject> OpenWorkspace(string path)
        {
            if (!_initialized || string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return null;
            }
            List<DZProject> projects = new List<DZProject>();
            DZProject project = null;
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                {
                    continue;
                }
                string[] f = line.Split('\t');
                string kind = f[0].Trim().ToUpperInvariant();
                if (kind == "PROJECT")
                {
                    project = new DZProject(Field(f, 1), Field(f, 2), Field(f, 3), Field(f, 4).ToUpperInvariant() == "USER");
                    projects.Add(project);
                    continue;
                }
                if (project == null)
                {
                    project = new DZProject(Path.GetFileNameWithoutExtension(path), "", "", false);
                    projects.Add(project);
                }
                if (kind == "LABEL" && f.Length >= 4)
                {
                    project.Labels.Add(new DZLabel(Field(f, 1), Field(f, 2), Field(f, 3)));
                }
                else if (kind == "COMMENT" && f.Length >= 3)
                {
                    project.Comments.Add(new KeyValuePair<string, string>(Field(f, 1).ToUpperInvariant(), Field(f, 2)));
                }
                else
                {
                    return null;
                }
            }
            return projects.Count == 0 ? null : projects;
        }

        private static string Field(string[] f, int i)
        {
            return i < f.Length ? f[i].Trim() : "";
        }
    }

    /// <summary>A project of a workspace: its header, global labels and device comments.</summary>
    public class DZProject
    {
        public DZProject(string name, string cpuType, string title, bool userManage)
        {
            Name = name;
            CpuType = cpuType;
            Title = title;
            UserManage = userManage;
            Labels = new List<DZLabel>();
            Comments = new List<KeyValuePair<string, string>>();
        }

        public string Name { get; private set; }
        public string CpuType { get; private set; }
        public string Title { get; private set; }
        public bool UserManage { get; private set; }
        public List<DZLabel> Labels { get; private set; }
        public List<KeyValuePair<string, string>> Comments { get; private set; }

        /// <summary>Comments of the devices from <paramref name="device"/> on, <paramref name="count"/> devices, numbered in <paramref name="radix"/>; in device order.</summary>
        public List<KeyValuePair<string, string>> GetDeviceComments(string device, int radix, int count)
        {
            List<KeyValuePair<string, string>> found = new List<KeyValuePair<string, string>>();
            List<long> numbers = new List<long>();
            int p = 0;
            while (p < device.Length && char.IsLetter(device[p]))
            {
                p++;
            }
            string prefix = device.Substring(0, p).ToUpperInvariant();
            long start;
            if (p == 0 || !ParseNumber(device.Substring(p), radix, out start))
            {
                return found;
            }
            foreach (KeyValuePair<string, string> comment in Comments)
            {
                long number;
                if (comment.Key.StartsWith(prefix) && ParseNumber(comment.Key.Substring(prefix.Length), radix, out number)
                    && number >= start && number < start + count)
                {
                    int at = numbers.FindIndex(n => n > number);
                    if (at < 0)
                    {
                        at = numbers.Count;
                    }
                    numbers.Insert(at, number);
                    found.Insert(at, comment);
                }
            }
            return found;
        }

        private static bool ParseNumber(string text, int radix, out long number)
        {
            number = 0;
            foreach (char c in text.ToUpperInvariant())
            {
                int digit = "0123456789ABCDEF".IndexOf(c);
                if (digit < 0 || digit >= radix)
                {
                    return false;
                }
                number = number * radix + digit;
            }
            return text.Length > 0;
        }
    }

    /// <summary>A global label: name, data type and assigned device.</summary>
    public class DZLabel
    {
        public DZLabel(string name, string dataType, string device)
        {
            Name = name;
            DataType = dataType;
            Device = device;
        }

        public string Name { get; private set; }
        public string DataType { get; private set; }
        public string Device { get; private set; }
    }
}
