using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace HSDL.Tests
{
    /// <summary>Runs a form test on its own STA thread and answers the modal dialogs that open meanwhile.</summary>
    internal sealed class Ui : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the thread that created it, so Ui must be built inside
        /// Run; ticks then keep arriving while a modal dialog runs its own message loop.
        /// </summary>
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
                    if (f.Visible && f.Modal && f.IsHandleCreated && (IsMessageBox(f) || handlers.ContainsKey(f.GetType().Name)) && seen.Add(f))
                        f.BeginInvoke(new Action(() => Handle(f)));
            };
            timer.Start();
        }

        /// <summary>Next answers to message boxes (Enter when none is left).</summary>
        public Ui Answer(params DialogResult[] results) { foreach (DialogResult r in results) answers.Enqueue(r); return this; }

        /// <summary>What to do with a modal form of type T when it opens.</summary>
        public Ui On<T>(Action<T> handler) where T : Form { return On(typeof(T).Name, f => handler((T)f)); }

        /// <summary>What to do with a modal form of the named type (for the framework's own dialogs).</summary>
        public Ui On(string typeName, Action<Form> handler) { handlers[typeName] = handler; return this; }

        /// <summary>The parts' own message boxes (002's and 005's CustomMessageBox).</summary>
        private static bool IsMessageBox(Form f) { return f.GetType().Name == "CustomMessageBox"; }

        private Exception failure;

        private void Handle(Form f)
        {
            try
            {
                Answer(f);
            }
            catch (Exception ex)
            {
                // Only the first failure is kept; cancelling the dialog ends its modal loop so the
                // test goes on instead of hanging.
                failure = failure ?? ex;
                f.DialogResult = DialogResult.Cancel;
            }
        }

        private void Answer(Form f)
        {
            if (IsMessageBox(f))
            {
                Messages.Add(All(f).OfType<Label>().First(l => l.Text.Trim() != "").Text.Trim());
                DialogResult wanted = answers.Count > 0 ? answers.Dequeue() : DialogResult.None;
                // no answer queued: Enter, which presses the button that has the focus
                Button button = wanted == DialogResult.None ? (Button)f.ActiveControl :
                    All(f).OfType<Button>().FirstOrDefault(b => b.DialogResult == wanted) ?? All(f).OfType<Button>().Last();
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
            // Background, so a hung test cannot keep the process alive.
            thread.IsBackground = true;
            // The apartment must be set before Start.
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
                // Set in finally so the caller always wakes; the error is carried back and
                // rethrown on the caller's thread.
                work.Add(() => { try { body(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
                // On timeout the body still holds the UI thread, so every later form test queued
                // behind it waits too.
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
                // DoEvents pumps only the calling thread's queue, so call this on the UI thread,
                // that is, inside Run.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The control and all controls inside it.</summary>
        public static IEnumerable<Control> All(Control c) { return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(All)); }

        public static T Get<T>(object o, string name)
        {
            // Each type in the chain is searched, because private fields of base classes are not
            // found through the derived type.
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
                // DeclaredOnly keeps each step to one class, so the most derived declaration wins
                // and private base methods are reached.
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(name);
        }
    }
}
