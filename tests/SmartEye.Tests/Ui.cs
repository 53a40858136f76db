using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartEye;
using TGMTcs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmartEye.Tests
{
    // One UI thread for the whole run, as Program.Main's; each test starts the program anew
    // (FormMain's own start path) in a folder of its own, with the config.ini it writes.
    public static class Ui
    {
        static Thread _thread;
        static SynchronizationContext _context;
        static Dictionary<FieldInfo, object> _defaults;
        public static string Dir;

        /// <summary>
        /// Starts the UI thread once. Later calls return at once.
        /// </summary>
        static void EnsureThread()
        {
            if (_thread != null)
                return;
            // Callers wait for the new thread to set _context, so no Send meets a null context.
            var ready = new ManualResetEventSlim();
            _thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                _context = SynchronizationContext.Current;
                ready.Set();
                // A message loop with no main form, so it runs until the process ends.
                Application.Run();
            });
            // Windows Forms needs a single-threaded apartment.
            _thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive after the run.
            _thread.IsBackground = true;
            _thread.Start();
            ready.Wait();
            TGMTregistry.GetInstance().Init("SmartEyeTests");
            // Taken once, before any test changes Program. Consts and readonly fields cannot be
            // set back, so they are left out.
            _defaults = typeof(Program).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        public static T Run<T>(Func<T> func)
        {
            EnsureThread();
            T result = default(T);
            Exception error = null;
            // Send waits for the UI thread, and runs inline when already on it, so calls made from
            // inside a dialog work.
            _context.Send(_ =>
            {
                try { result = func(); }
                catch (Exception ex) { error = ex; }
            }, null);
            if (error != null)
                throw new Exception(error.Message, error);
            return result;
        }

        // A new folder for the program, with a config.ini of section [SmartEye] holding these lines.
        public static void NewFolder(params string[] config)
        {
            // A fresh GUID folder on each call, so no test sees another's files.
            Dir = Path.Combine(Path.GetTempPath(), "SmartEyeTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            // With no lines, the file holds only the section header.
            File.WriteAllLines(Path.Combine(Dir, "config.ini"), new[] { "[SmartEye]" }.Concat(config));
        }

        /// <summary>
        /// Appended lines fall under [SmartEye], the file's only section. Used for values that need
        /// Dir, such as picture paths.
        /// </summary>
        public static void Config(params string[] lines)
        {
            File.AppendAllLines(Path.Combine(Dir, "config.ini"), lines);
        }

        // (Re)starts the program in Dir, as Program.Main does, with Program's fields at their defaults.
        // holdQueue keeps FormMain's worker from taking the faces, so that a test can read them.
        public static FormMain Restart(bool holdQueue = false)
        {
            EnsureThread();
            // The old FormMain goes first, so GetInstance below builds a new one from this config.
            StopProgram();
            foreach (var pair in _defaults)
                pair.Key.SetValue(null, pair.Value);
            Program.isFaceBankBusy.Set(holdQueue);
            // Set before loading, so config.ini and other relative paths resolve against Dir.
            Environment.CurrentDirectory = Dir;
            TGMTini.GetInstance().LoadConfig("config.ini", "SmartEye");
            return Run(() =>
            {
                // Created on the UI thread, so its controls belong to that thread's message loop.
                FormMain form = FormMain.GetInstance();
                form.Show();
                return form;
            });
        }

        public static void StopProgram()
        {
            var field = typeof(FormMain).GetField("m_instance", BindingFlags.Static | BindingFlags.NonPublic);
            Run(() =>
            {
                var form = (FormMain)field.GetValue(null);
                // null when no program has been started.
                form?.Close();
                form?.Dispose();
            });
            // a detection still running reports to FormMain.GetInstance(): let it end before a new one is made
            Thread.Sleep(500);
            Run(() => field.SetValue(null, null));
        }

        // Runs act on the next shown form that matches (a dialog blocks the UI call that opened it).
        public static void WhenShown<T>(Action<T> act, Func<T, bool> match = null) where T : Form
        {
            // This only starts a polling timer and returns, so call it before the action that
            // shows the form. A dialog's modal loop still fires the timer.
            Run(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Only a form that is already visible is acted on.
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                    if (form == null)
                        return;
                    // Stopped before act, so a dialog opened inside act cannot trigger this tick
                    // again.
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                };
                timer.Start();
            });
        }

        /// <summary>
        /// A message box that has been answered may still be open and visible. Without this set, a
        /// later answer could pick the same box.
        /// </summary>
        static readonly HashSet<Form> Answered = new HashSet<Form>();

        // Answers the next message box not yet answered, then runs then; gives its text once it was shown.
        public static Func<string> AnswerMessageBox(DialogResult answer, Action then = null)
        {
            string text = null;
            WhenShown<Form>(f =>
            {
                Answered.Add(f);
                // Read when the box is shown. The returned function gives null before that.
                text = Get<string>(f, "msgbox_text");
                f.DialogResult = answer;
                then?.Invoke();
            }, f => f.GetType().Name == "MessageBoxForm" && !Answered.Contains(f));
            return () => text;
        }

        public static T Get<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            // The name must be unique on the type, or GetMethod throws. Exceptions from the method
            // arrive wrapped in TargetInvocationException.
            var method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            method.Invoke(owner, args);
        }

        /// <summary>
        /// Polls every 50 ms on the calling thread. Calling it on the UI thread would stop the UI
        /// from progressing.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(50);
            }
        }

        public static string Status()
        {
            return Run(() => Get<ToolStripStatusLabel>(FormMain.GetInstance(), "lbl_message").Text);
        }

        // A white picture with coloured rectangles, saved as PNG in the test folder.
        public static string Picture(string name, int width, int height, params (Rectangle rect, Color color)[] shapes)
        {
            // Needs Dir, so NewFolder must come first.
            string path = Path.Combine(Dir, name);
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // Rectangles are drawn in order, later ones over earlier ones, on the white
                // ground.
                foreach (var shape in shapes)
                    using (var brush = new SolidBrush(shape.color))
                        g.FillRectangle(brush, shape.rect);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }
    }
}
