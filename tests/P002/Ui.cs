using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GalleRex.QD81DL96.HSDLFileCnvUtil.Ctrl;

namespace HSDL.Tests.P002
{
    /// <summary>Runs a form test on its own STA thread and answers the modal dialogs that open meanwhile.</summary>
    internal sealed class Ui : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private readonly Dictionary<string, Action<Form>> handlers = new Dictionary<string, Action<Form>>();

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        public Ui()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Visible && f.Modal && f.IsHandleCreated && (f is CustomMessageBox || handlers.ContainsKey(f.GetType().Name)) && seen.Add(f))
                        f.BeginInvoke(new Action(() => Handle(f)));
            };
            timer.Start();
        }

        /// <summary>Next answers to message boxes (OK when none is left).</summary>
        public Ui Answer(params DialogResult[] results) { foreach (DialogResult r in results) answers.Enqueue(r); return this; }

        /// <summary>What to do with a modal form of type T when it opens.</summary>
        public Ui On<T>(Action<T> handler) where T : Form { return On(typeof(T).Name, f => handler((T)f)); }

        /// <summary>What to do with a modal form of the named type (for the framework's own dialogs).</summary>
        public Ui On(string typeName, Action<Form> handler) { handlers[typeName] = handler; return this; }

        private Exception failure;

        private void Handle(Form f)
        {
            try
            {
                Answer(f);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                f.DialogResult = DialogResult.Cancel;
            }
        }

        private void Answer(Form f)
        {
            if (f is CustomMessageBox)
            {
                Messages.Add(f.Controls.OfType<Label>().First().Text.Trim());
                DialogResult wanted = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                Button button = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == wanted) ?? f.Controls.OfType<Button>().Last();
                button.PerformClick();
            }
            else
            {
                Action<Form> handler;
                if (handlers.TryGetValue(f.GetType().Name, out handler)) handler(f);
            }
        }

        /// <summary>Stops answering; rethrows what a dialog handler threw.</summary>
        public void Dispose()
        {
            timer.Dispose();
            if (failure != null) throw new Exception("dialog handler failed", failure);
        }

        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        /// <summary>One UI thread (STA) for all form tests, as the program has one.</summary>
        private static readonly Thread uiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            // Mono's file dialog opens the last folder it kept in ~/.mono/mwf_config and stops with its own message
            // box when a test has removed that folder since: start from a clean dialog state.
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "", ".mono/mwf_config"));
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>Runs the body on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() => { try { body(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                if (!done.WaitOne(TimeSpan.FromMinutes(2))) throw new TimeoutException("form test hung");
            }
            if (error != null) throw new Exception("form test failed", error);
        }

        /// <summary>Lets queued messages run until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not reached");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }
    }

    /// <summary>Makes the unit's result files by hand (layouts in the part's notes).</summary>
    internal static class Bin
    {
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
                w.Write((uint)(34 + names.Sum(n => 6 + n.Length)));
                w.Write((uint)(1 + 4 + 4 + 4 + 2 + 1 + 2 + 4 + 1));
                w.Write((ushort)0x000F);
                w.Write((ushort)names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    w.Write((ushort)(6 + names[i].Length));
                    w.Write(sizes[i]);
                    w.Write(codes[i]);
                    w.Write(Encoding.ASCII.GetBytes(names[i]));
                }
                for (int i = 0; i < records; i++)
                {
                    w.Write((byte)0xFF);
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
                w.Write((uint)(22 + 4 + 2 + 2 + 2 + 4));
                w.Write((ushort)(0x8000 | 0x0010));
                w.Write((ushort)1);
                w.Write((ushort)(2 + 4));
                w.Write(Encoding.ASCII.GetBytes("TEMP"));
                w.Write((byte)0xFF);
                w.Write((uint)(1 + 4 + 4 + 2 + 2 + 2 + 3 + 2 + 8 + 2 + 1));
                w.Write(1600000000u);
                w.Write((ushort)0);
                w.Write((ushort)1);
                w.Write((ushort)3);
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
