using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A registry subkey of the test's own under HKCU, deleted afterwards.</summary>
    sealed class RegKey : IDisposable
    {
        const string Parent = @"Software\lanviVioTests";
        public readonly string Path = Parent + @"\" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            var hkcu = Microsoft.Win32.Registry.CurrentUser;
            hkcu.DeleteSubKeyTree(Path, false);
            using (var k = hkcu.OpenSubKey(Parent)) if (k == null || k.SubKeyCount > 0) return;
            hkcu.DeleteSubKey(Parent, false);
        }
    }

    /// <summary>
    /// Runs test bodies on one STA thread, answers the modal dialogs they open, and pumps messages
    /// while background work reports back through Control.Invoke.
    /// </summary>
    static class UI
    {
        static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();

        static UI()
        {
            // Minimizer reads Content/ relative to the working directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var t = new Thread(() =>
            {
                // Fixed culture, so parsed and formatted numbers and dates are the same everywhere.
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                foreach (var a in s_work.GetConsumingEnumerable()) a();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        static volatile string s_tStuck;

        /// <summary>
        /// Runs body on the UI thread, then disposes every form it left open. Once a body has timed
        /// out, the following ones fail at once until it ends, so a hang costs one timeout.
        /// </summary>
        public static void Run(Action body, int iSeconds = 90)
        {
            if (s_tStuck != null) throw new InvalidOperationException("The UI thread is still stuck in " + s_tStuck);
            Exception error = null;
            var done = new ManualResetEventSlim();
            s_work.Add(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    DisposeForms();
                    done.Set();
                    s_tStuck = null;
                }
            });
            if (!done.Wait(iSeconds * 1000))
            {
                s_tStuck = body.Method.Name;
                throw new TimeoutException("UI work did not finish in " + iSeconds + " s");
            }
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Disposes every open form, closing any message box that disposing them shows.</summary>
        public static void DisposeForms()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible).ToList()) f.Close(); };
            timer.Start();
            try { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Runs action; each modal form it opens goes, in order, to the next handler, which runs
        /// inside that form's message loop and must close it. A modal form that has no handler, or
        /// that its handler left open, is closed after a few seconds and fails the test, as does a
        /// handler left unused.
        /// </summary>
        public static void Dialogs(Action action, params Action<Form>[] handlers)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());  // e.g. the dialog an outer handler runs in
            var handled = new HashSet<Form>();
            var since = new Dictionary<Form, DateTime>();  // handler returned, or none was left
            var errors = new List<string>();
            int iNext = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && !before.Contains(x)).ToList())
                {
                    DateTime dt;
                    if (!handled.Contains(f) && !since.ContainsKey(f))
                    {
                        if (iNext == handlers.Length) { since[f] = DateTime.Now; continue; }
                        handled.Add(f);
                        Action<Form> h = handlers[iNext++];
                        f.BeginInvoke((Action)(() =>
                        {
                            try { h(f); }
                            catch (Exception ex) { errors.Add(ex.ToString()); }
                            since[f] = DateTime.Now;
                        }));
                    }
                    else if (since.TryGetValue(f, out dt) && dt < DateTime.Now.AddSeconds(-5))
                    {
                        since[f] = DateTime.MaxValue;
                        errors.Add((handled.Contains(f) ? "Dialog left open: " : "Unexpected dialog: ") + f.GetType().Name + ": " + Text(f));
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.True(errors.Count == 0, string.Join("\n", errors));
            Assert.True(iNext == handlers.Length, "Only " + iNext + " of " + handlers.Length + " dialogs appeared");
        }

        /// <summary>A handler that records a MessageBox's text and answers it.</summary>
        public static Action<Form> Answer(DialogResult dr, List<string> texts = null) =>
            f => { texts?.Add(Text(f)); f.DialogResult = dr; };

        /// <summary>The message of a MessageBox (Mono's MessageBoxForm), else the form's caption.</summary>
        public static string Text(Form f) =>
            f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string ?? f.Text;

        /// <summary>Pumps messages until cond holds, failing after iSeconds.</summary>
        public static void WaitFor(Func<bool> cond, int iSeconds = 30)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(iSeconds);
            while (!cond())
            {
                if (DateTime.Now > dtEnd) throw new TimeoutException("Condition not met in " + iSeconds + " s");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>A private member of a form, e.g. its OK button or a menu item.</summary>
        public static T Get<T>(object o, string tName) =>
            (T)o.GetType().GetField(tName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        public static void Click(Form f, string tButton) => Get<Button>(f, tButton).PerformClick();

        /// <summary>Calls a non-public method, e.g. a control's OnKeyPress, as the event source would.</summary>
        public static object Call(object o, string tMethod, params object[] args) =>
            o.GetType().GetMethod(tMethod, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static,
                null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
    }
}
